/*
 * When an object tagged Player hits the star, the star bounces the Doge and marks play as started.
 * It then adds its star value and score and plays the pickup sound. Finally it deactivates itself,
 * so it counts once until it is spawned again.
 */
using UnityEngine;

public class Star : MonoBehaviour {
	
	public uint score = 100;
	public uint starValue = 1;
	
	// Use this for initialization
	void Awake () {
		
	}
	
	void Start() {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.tag == "Player") {
			Doge doge = col.gameObject.GetComponent<Doge>();
			doge.Jump();
			doge.Hit();
			GameController.instance.AddStar( starValue );
			GameController.instance.AddScore( score );
			GameController.instance.PlayAudio( transform.position );
			this.gameObject.SetActive( false );
		}
	}
}
