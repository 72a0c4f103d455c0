/*
 * Runs the player for a button-driven control scheme. UI button events set movement and jump
 * flags, and FixedUpdate turns those flags into forces, translation and facing. It also handles
 * the menu toggles and the pickups that add to the saved "MM" count. Touching a "Del" trigger
 * disables the player.
 */
using UnityEngine;
using UnityEngine.UI;
public class Player : MonoBehaviour {
	public Transform player;
	public Rigidbody2D rigid2d;
	
	public Animator anitor;

	public Animator Anitor;
	public Animator UIanitor;
	public Image image;

	public GameObject DelUI;
	public GameObject MenuPlay;
	public GameObject XXX;

	public GameObject MainMenu;


	public float groundCheckRadius = 0.3f;
	public Transform groundCheck;
	public LayerMask groundLayers;

	/// <summary>
	/// Set by OnJumpBtt. It stays set until a grounded jump uses it or UpJbtt clears it.
	/// </summary>
	private bool Jump = false;

	private bool Move = false;
	public int ReAngle_z;

	public bool isGrounded;

	private bool Rmove = false;
	private bool Lmove = false;

	public int A;
	public float Movess;
	public float k = 1f;
	// Use this for initialization
	void Start () {
		DelUI.SetActive (false);
		XXX.SetActive(false);
	}
	/// <summary>
	/// Press and release handlers come in pairs: OnR/UpBtt, OnL/UpBttL, OnJumpBtt/UpJbtt.
	/// </summary>
	public void OnJumpBtt(){
		Jump = true;
	}
	public void OnR(){
		Rmove = true;
		Lmove = false;
	}
	public void OnL(){
		Lmove = true;
		Rmove = false;
	}
	public void OnXXX (){
		Lmove = false;
		Rmove = false;
		MenuPlay.SetActive(false);
		MainMenu.SetActive(true);
		UIanitor.SetBool("End", true);
		XXX.SetActive(false);
	}
	public void UpBtt(){
		Rmove = false;
	}
	public void UpBttL(){
		Lmove = false;
	}
	public void UpJbtt(){
		Jump = false;
	}
	public void OnPlay(){
		XXX.SetActive(true);
		MainMenu.SetActive(false);
		UIanitor.SetBool("End",false);
		UIanitor.SetTrigger("Back");
		MenuPlay.SetActive(true);		
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Del")) {
			// Disabling the player stops its FixedUpdate, so no further movement or pickups happen
			// until it is re-enabled.
			gameObject.SetActive(false);
			DelUI.SetActive(true);
			}
		if (other.gameObject.CompareTag ("MM")){
				SoundManager.instance.PlayMM ();
				// Both pickup tags add 200 to the stored "MM" total. For example, a total of 400
				// becomes 600.
				A = PlayerPrefs.GetInt("MM", 0);
				PlayerPrefs.Save();
				Destroy(other.gameObject);
				PlayerPrefs.SetInt ("MM", A + 200);
			}
		if (other.gameObject.CompareTag ("M")){
			SoundManager.instance.PlayMM ();
			A = PlayerPrefs.GetInt("MM", 0);
			PlayerPrefs.Save();
			Destroy(other.gameObject);
			PlayerPrefs.SetInt ("MM", A + 200);
			}
		}

	void FixedUpdate () {
		isGrounded = Physics2D.OverlapCircle(groundCheck.position, 
		                                    groundCheckRadius, 
		                                    groundLayers);
		// The jump flag is cleared after one impulse, so a held button gives only one jump per
		// landing check.
		if(Jump == true && isGrounded == true) {
			rigid2d.AddForce(new Vector2(0,100));
			Jump = false;
		}

		if( Rmove == true)
			{
				anitor.SetTrigger("Run");
				// Translate works in local space by default, so the same positive Movess moves in
				// the direction set by this object's rotation.
				transform.Translate(Movess, 0, 0);
				player.rotation = Quaternion.Euler(0, 0, 0); 
			}
		else if(Lmove == true){
				anitor.SetTrigger("Run");
				transform.Translate(Movess, 0, 0);
				// Turning player 180° about Y flips its facing for left movement.
				player.rotation = Quaternion.Euler(0, 180, 0); 
			}
	}
}
