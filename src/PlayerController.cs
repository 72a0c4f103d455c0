using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour {

	// All feature of Player
	public float _Movespeed;
	public Collider2D cc;
	public bool isJumping;
	public bool isGrounded;
	public bool isGrounded1;
	public Transform groundCheck;
	public LayerMask groundLayers;
	public Transform CanDownPosition;
	public LayerMask CanDwonGrounded;
	public float jumpForce = 300f;
	public int jumpCount = 2;
	public float groundCheckRadius = 0.3f;
	public Rigidbody2D rb2D;
	public Animator anitor;
	public GameObject _DieUI;

	public int _totGold;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Both branches take a jump while one is left, and the grounded reset in Update gives both
	/// back.
	/// </summary>
	public void JumpBtt ()
	{
		if (isGrounded && jumpCount > 0 || isGrounded1 && jumpCount > 0)
		{
			// Vertical speed is zeroed first so each jump gives the same lift however fast the
			// player was falling.
			rb2D.velocity = new Vector2(rb2D.velocity.x, 0);
			rb2D.AddForce(new Vector2(0, jumpForce));
			anitor.SetBool ("Jumpfalse", true);
			jumpCount--;
			isJumping = true;
		} 
		else if (!isGrounded && jumpCount > 0 || !isGrounded1 && jumpCount > 0)
		{
			anitor.SetBool ("Jumpfalse", false);
			jumpCount--;
			rb2D.velocity = new Vector2(rb2D.velocity.x, 0);
			rb2D.AddForce(new Vector2(0, jumpForce));
			anitor.SetBool ("Jumpfalse", true);
			isJumping = true;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// A Del-tagged trigger ends the run by hiding the player and showing the death UI.
		if (other.gameObject.CompareTag ("Del")) {
			gameObject.SetActive (false);
			_DieUI.SetActive (true);

		}

		// An "MM" coin is destroyed, while an "M" coin is only deactivated; both add 200 to the
		// "MM" total.
		if (other.gameObject.CompareTag ("MM")) {
			SoundManager.instance.PlayMM ();
			_totGold = PlayerPrefs.GetInt ("MM", 0);
			PlayerPrefs.Save ();
			Destroy (other.gameObject);
			// For example, 400 stored becomes 600.
			PlayerPrefs.SetInt ("MM", _totGold + 200);
		} 

		if(other.gameObject.CompareTag ("M"))
		{
			SoundManager.instance.PlayMM ();
			_totGold = PlayerPrefs.GetInt ("MM", 0);
			PlayerPrefs.Save ();
			other.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("MM", _totGold + 200);
		}
	}

	public void Down ()
	{
		// Drop-through works only on the layer checked at CanDownPosition.
		if (isGrounded1) {
			// As a trigger the collider passes through platforms; MakeSolid makes it solid again 0.2
			// seconds later.
			cc.isTrigger = true;
			StartCoroutine ("MakeSolid");
		}
	}

	IEnumerator MakeSolid()
	{
		yield return new WaitForSeconds (0.2f);
		cc.isTrigger = false;
	}

	// Update is called once per frame
	void Update () {
		// Kiểm tra xem nhân vật có đứng trên mặt đất hay không rồi cho phép nhảy bình thường
		isGrounded = Physics2D.OverlapCircle (groundCheck.position, groundCheckRadius, groundLayers);
		// Two checks run here, one for solid ground and one for platforms the player can drop
		// through.
		isGrounded1 = Physics2D.OverlapCircle (CanDownPosition.position, groundCheckRadius, CanDwonGrounded);

		// Di chuyển nhân vật về phía trước
		transform.Translate (_Movespeed * Time.deltaTime ,0,0);

		// Cho phép nhay 2 lần
		if (isGrounded || isGrounded1)
		{
			isJumping = false;
			anitor.SetBool ("Jumpfalse", false);
			anitor.SetTrigger ("isGround");
			jumpCount = 2;
		}
	}
}
