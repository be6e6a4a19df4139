/*
 * Sets the main camera's orthographic size from the screen aspect ratio. Ratios of 3:4, 9:16 and
 * 2:3 are matched within 0.01, and any other ratio keeps the size at 5.
 */
using UnityEngine;

public class Resolution : MonoBehaviour {
	
	private const float eps = 0.01f;
	
	public float Size9_16;
	public float Size2_3;
	public float Size3_4 = 5.0f;

	// Use this for initialization
	void Start () {
		float size = 5.0f;
		// The ratio is width over height, so a 1080x1920 screen gives 0.5625 and picks Size9_16.
		float ratio = (float)Screen.width / Screen.height;
		Debug.Log(ratio);
		if (Mathf.Abs(ratio - 0.75f) < eps) {
			size = Size3_4;
		}
		else if (Mathf.Abs(ratio - 0.5625f) < eps) {
			size = Size9_16;
		}
		else if (Mathf.Abs(ratio - (2.0f/3)) < eps) {
			size = Size2_3;
		}
		
		Camera.main.camera.orthographicSize = size;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
