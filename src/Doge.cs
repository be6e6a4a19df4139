/*
 * Drives the player character from keys A, D and W or from the first touch on screen. FixedUpdate
 * turns input into horizontal velocity, faces the sprite the right way and starts jumps. Update
 * checks for ground contact to end a jump. Once Hit has been called, player jumps stop and the
 * next landing after a jump ends the game through GameController. Movement is skipped entirely
 * after game over.
 */
using UnityEngine;

public class Doge : MonoBehaviour {
	
	public float moveSpeed = 5.0f;
	public float jumpSpeed = 15.0f;
	public float maxSpeed = 10.0f;
	
	private Animator animator;
	private Transform groundCheck;
	private bool bIsJumping;
	private bool bIsLeft;
	private bool bStartToPlay;
	
	void Start () {
		animator = GetComponent<Animator>();
		groundCheck = transform.Find("GroundCheck");
	}
	
	
	void FixedUpdate () {
		if (GameController.instance.IsGameOver())
			return;
		
		Vector3 movement = Vector3.zero;
		float currentSpeed = 0.0f;
		// Keyboard A or a leftward touch drag of more than 1 unit moves left; the else-if means
		// left wins when both directions are pressed.
		if (Input.GetKey(KeyCode.A)
			|| (Input.touchCount > 0 && Input.GetTouch(0).deltaPosition.x < -1.0f ) ) {
			
			if ( Input.touchCount > 0 ) {
				// A touch drag sets the speed directly, capped at 5; a delta of -12 gives -5, a
				// delta of -3 gives -3.
				currentSpeed = Mathf.Max( Input.GetTouch(0).deltaPosition.x, -5.0f );
			} else {
				currentSpeed = -1.0f * moveSpeed;
			}
			
			rigidbody2D.velocity = new Vector2( currentSpeed, rigidbody2D.velocity.y );
			if (!bIsLeft)
				Flip();
		}
		else if (Input.GetKey(KeyCode.D)
			||  (Input.touchCount > 0 && Input.GetTouch(0).deltaPosition.x > 1.0f) ) {
			
			if ( Input.touchCount > 0 ) {
				currentSpeed = Mathf.Min( Input.GetTouch(0).deltaPosition.x, 5.0f );
			} else {
				currentSpeed = moveSpeed;
			}
			
			rigidbody2D.velocity = new Vector2( currentSpeed, rigidbody2D.velocity.y );
			if (bIsLeft)
				Flip();
		}
		if (Input.GetKey(KeyCode.W) || Input.touchCount > 0) {
			// A jump needs a grounded state and no star hit yet; after Hit, only Star collisions
			// make the character jump.
			if (!bIsJumping && !bStartToPlay) {
				Jump();
			}
		}
		
		animator.SetFloat("Speed", Mathf.Abs(currentSpeed));
		transform.Translate(movement);
		
		// This caps the overall speed while keeping the direction; with the default fields, a jump
		// of (0, 15) becomes (0, 10).
		if (rigidbody2D.velocity.magnitude > maxSpeed) {
			rigidbody2D.velocity = rigidbody2D.velocity.normalized * maxSpeed;
		}
		
	}
	
	void Update() {
		// A line cast from the body to the GroundCheck child that hits anything on the Ground
		// layer counts as touching the ground.
		bool contactGround = Physics2D.Linecast(transform.position, groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
		if (contactGround) {
			if (bIsJumping) {
				bIsJumping = false;
				if (bStartToPlay)
					GameController.instance.GameOver(transform.position);
			}
			
		}
	}
	
	void Flip() {
		Vector3 scale = transform.localScale;
		scale.x *= -1;
		transform.localScale = scale;
		bIsLeft = !bIsLeft;
		
		animator.SetBool("IsLeft", bIsLeft);
	}
	
	public void Jump() {
		rigidbody2D.velocity= new Vector2(rigidbody2D.velocity.x, jumpSpeed);
		animator.SetTrigger("Jump");
		bIsJumping = true;
	}
	
	public void Hit() {
		if (!bStartToPlay)
			bStartToPlay = true;
	}
}
