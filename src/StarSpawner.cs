/*
 * Keeps a fixed pool of starCount star objects. They are created inactive in Awake and reused by
 * SpawnStars, which gives each one a new position and activates it. DestroyStars deactivates them
 * again, and SpawnStars and DestroyStars rely on the array that Awake fills. Each star sits on its
 * own row above the spawner and in a random column.
 */
using UnityEngine;

public class StarSpawner : MonoBehaviour {
	
	public GameObject prefab;
	public Vector2 scale;
	
	private GameObject[] stars;
	public int maxWidth = 5;
	public int starCount = 20;
	public float spacingX = 5.0f;
	public float spacingY = 5.0f;
	public float scaleFactor = 1.0f;
	
	// Use this for initialization
	void Awake () {
		stars = new GameObject[starCount];
		for (int i = 0; i < starCount; ++i) {
			// The integer Random.Range excludes its maximum, so maxWidth 5 gives columns 0 to 4;
			// with spacing 5, row 3 and column 2 sit at offset (10, 15).
			Vector3 pos = new Vector3(Random.Range(0, maxWidth) * spacingX + transform.position.x, i * spacingY + transform.position.y, 0.0f);
			GameObject obj = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			obj.SetActive(false);
            obj.transform.localScale = scale * scaleFactor;
			stars[i] = obj;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SpawnStars() {
		for (int i = 0; i < starCount; ++i) {
			Vector3 pos = new Vector3(Random.Range(0, maxWidth) * spacingX + transform.position.x, i * spacingY + transform.position.y, 0.0f);
            stars[i].transform.position = pos;
			stars[i].transform.localScale = scale * scaleFactor;
			stars[i].SetActive(true);
		}
	}
	
	public void DestroyStars() {
		for (int i = 0; i < starCount; ++i) {
            // Destroyed GameObjects compare as false in Unity, so the check skips them.
            if (stars[i]) {
                stars[i].SetActive(false);
            }
		}
	}
	
}
