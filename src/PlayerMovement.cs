/*
 * Controls a platformer character whose left, right, jump and jetpack inputs come from UI button
 * calls, with gravity that can be flipped. k (+1 or -1) multiplies every jump, fly and run force
 * so that controls follow the current gravity direction. Gravity flips alternate between OnReLoad
 * and OnReReLoad, each followed by a 3 s wait. A fuel value (Bootg) drains while flying and is
 * shown on a fill bar. Each frame Update applies rotation, the ground check and the movement
 * forces.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour {

	public Image BotGg;
	public SpriteRenderer Strbot;

	public GameObject BootBtt;

	public GameObject ReLoad;
	public GameObject ReReLoad;

	public GameObject Bostload;

	public Transform tr;
	public Animator ator;
	public Rigidbody2D _rigidbody2d;

	public float _movespeed =10f;

	public bool isJumping =false;
	public float jumpForce = 300f;
	
	public bool isGrounded;
	public float groundCheckRadius = 0.3f;
	public Transform groundCheck;
	public LayerMask groundLayers;



	private bool R_moved = false;
	private bool L_moved = false;

	/// <summary>
	/// Sign applied to jump, fly and run forces: 1 for normal gravity, -1 for flipped.
	/// </summary>
	public int k =1;

	private bool Restart;
	private bool isFly;

	public int ReAngle_x;
	public int ReAngle_y;
	public int ReAngle_z;

	/// <summary>
	/// Gate shared by both gravity buttons. It is false during the 3 s wait after either flip, so
	/// neither button does anything then.
	/// </summary>
	private bool isRgravity;
	
	/// <summary>
	/// Fuel units. The bar shows Bootg/100, and fillAmount is held to 0..1, so the bar stays full
	/// until fuel drops below 100.
	/// </summary>
	public int Bootg = 500;

	public float timer;
	public float Stime;

	public void Awake () {
		R_moved = false;
		L_moved = false;
		ReLoad.SetActive (true);
		ReReLoad.SetActive (false);
		isRgravity = true;
		}

	void Start(){
		BootBtt.SetActive (true);
		Bostload.SetActive (false);
		Strbot.enabled = false;
		}
	public void OnRBtt(){
		R_moved = true;
		ReAngle_x = 0;
		}
	public void UpRBtt(){
		R_moved = false;
		ReAngle_x = 0;
		}
	public void OnLBtt(){
		L_moved = true;
		ReAngle_x = 0;
		ReAngle_y += 180;
	}
	public void UpLBtt(){
		L_moved = false;
		ReAngle_x = 0;
		ReAngle_y -= 180;
	}
	public void JumpBtt(){
		if (isGrounded) {
						// Zeroing vertical velocity first makes each jump equally high whether the
						// body was rising or falling.
						_rigidbody2d.velocity = new Vector2(_rigidbody2d.velocity.x, 0);
						_rigidbody2d.AddForce(new Vector2(0, k*jumpForce));	
				}
	}
	public void OnReLoad(){
		if (isRgravity) {
			// Flipped state: the sprite is rotated 180° about Z, gravity is reversed, and k
			// reverses the input forces.
			ReAngle_z = 180;
			ReAngle_x = 0;
			ReAngle_y = 0;
			k = -1;
			_rigidbody2d.gravityScale = -1;
			ReLoad.SetActive (false);
			// Started by name, so the coroutine can be found by its string. After 3 s it offers
			// the opposite button and reopens the gate.
			StartCoroutine ("ReGravity");
			isRgravity = false;
			}
	}
	public void OnReReLoad(){
		if (isRgravity) {
			ReAngle_z = 0;
			ReAngle_x = 0;
			ReAngle_y = 0;
			k = 1;
			_rigidbody2d.gravityScale = 1;
			StartCoroutine ("ReReGravity");
			ReReLoad.SetActive (false);
			isRgravity = false;
			}
	}
	/// <summary>
	/// Shows the restore button only after the wait, so the flips alternate.
	/// </summary>
	IEnumerator ReGravity(){
		yield return new WaitForSeconds (3f);
		ReReLoad.SetActive(true);
		isRgravity = true;
		}
	IEnumerator ReReGravity(){
		yield return new WaitForSeconds (3f);
		ReLoad.SetActive(true);
		isRgravity = true;
		}
	public void OnBoot(){
		isFly = true;
	}
	public void OutBoot(){
		isFly = false;
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("BootBtt")) {
						BootBtt.SetActive (true);
			Bostload.SetActive (true);
			Strbot.enabled = true;
				}
	}

	/// <summary>
	/// The character is disabled once no camera sees its renderer.
	/// </summary>
	void OnBecameInvisible(){
		gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		// timer keeps counting while not flying, so the first fuel tick comes at once when flight
		// starts.
		timer += Time.deltaTime;
		BotGg.fillAmount = Bootg / 100f;

		// Fuel drops by 1 every Stime seconds of flight. With Stime 0.1, 500 units last about 50
		// s.
		if (isFly &&timer >= Stime) {
				Bootg--;
			timer = 0;
				} 

		if (isFly) {
				// Constant thrust of 6 along k, upward under normal gravity and downward when
				// flipped.
				_rigidbody2d.AddForce (new Vector2 (0, k*6));

				// Flight ends at -1, not 0, and the jetpack UI is hidden until a "BootBtt" trigger
				// shows it again.
				if (Bootg< 0) {
						isFly = false;
						BootBtt.SetActive (false);
			Bostload.SetActive (false);
			Strbot.enabled = false;
						}
				}
				

		// Rotation comes from ReAngle_z alone each frame, so the flipped 180° pose persists.
		tr.rotation = Quaternion.Euler (0, 0, ReAngle_z); 

		isGrounded = Physics2D.OverlapCircle(groundCheck.position, 
		                                     groundCheckRadius, 
		                                     groundLayers);
		if(isGrounded){
			ator.SetBool("Jump",false);
			}


		if (R_moved == true) {
			ator.SetBool("Run",true);
			tr.rotation = Quaternion.Euler (0, 0, ReAngle_z); 
			// Force is scaled by deltaTime and k. With _movespeed 10 at 60 fps, about 0.17 is
			// added each frame.
			_rigidbody2d.AddForce (new Vector2 (k*_movespeed*Time.deltaTime, 0));
			
				}
		else if (L_moved == true) {
			ator.SetBool("RunL",true);
			tr.rotation = Quaternion.Euler (0, 0, ReAngle_z); 
			_rigidbody2d.AddForce (new Vector2 (k*-_movespeed*Time.deltaTime, 0));
				}
		
		else {
			// Both run flags are cleared only when neither direction is held. Right takes priority
			// when both are set.
			ator.SetBool("RunL",false);
			ator.SetBool("Run",false);
				}

		}
}
