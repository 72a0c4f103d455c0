using UnityEngine;

/// <summary>
/// Walks right and jumps over ground ahead. It attacks the player on contact.
/// </summary>
public class Enemy : MonoBehaviour {

	public float MoveSpeed = 1f;

	public Transform frontPosition;

	public Animator anitor;
	public Rigidbody2D rigid2d;
	protected RaycastHit2D isObstacle;

	private int MaxHp = 100;
	private int CurHp;

	private bool Player = false;

	private bool none  = false;
	// Use this for initialization
	void Awake () {
	
	
	}

	public void boolPlayerfalse(){
		Player = false;
		}
	public void Nonefalse(){
		none = false;
		}

	void OnEnable(){

		}
	void OnTriggerEnter2D(Collider2D other){
		      if(other.gameObject.CompareTag("Player")){
				Player = true;
					}
		      else if(other.gameObject.CompareTag("None")){
				none = true;
					}
		}

	void FixedUpdate(){
		// Checks for the Ground layer on the line from the body to frontPosition.
		isObstacle = Physics2D.Linecast(transform.position, frontPosition.position, 1<<LayerMask.NameToLayer("Ground"));
		

		// The branch order sets priority: obstacle first, then player, then "None", then walking.
		if (isObstacle) {
				anitor.SetTrigger("Jump");
				rigid2d.AddForce(new Vector2(1,10f));
				

			}

		else if (Player) {
				// Player stays true until boolPlayerfalse is called.
				anitor.SetTrigger("Attack");
				none = false;
			}
		else if(none){
			Player = false;
				}

		else
			{
			rigid2d.AddForce(new Vector2(3, 0));
		
			}
				
		}
}
