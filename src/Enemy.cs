/*
 * Drives an enemy in fixed steps. It jumps when ground lies ahead, attacks once the player has
 * touched it, and otherwise pushes itself right.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	public float MoveSpeed = 1f;

	public Transform frontPosition;

	public Animator anitor;
	public Rigidbody2D rigid2d;
	protected RaycastHit2D isObstacle;

	private int MaxHp = 100;
	private int CurHp;

	private bool isPlayer = false;

	private bool isNone  = false;
	// Use this for initialization
	void Awake () {
	
	
	}

	/// <summary>
	/// Called from outside to clear the flag that the trigger sets when the player touches it.
	/// </summary>
	public void boolPlayerfalse(){
		isPlayer = false;
		}
	public void Nonefalse(){
		isNone = false;
		}

	void OnEnable(){

		}
	void OnTriggerEnter2D(Collider2D other){
		      if(other.gameObject.CompareTag("Player")){
				isPlayer = true;
					}
		      else if(other.gameObject.CompareTag("None")){
				isNone = true;
					}
		}

	void FixedUpdate(){
		// Casts a line from the body to frontPosition against the Ground layer only. Any hit
		// counts as an obstacle.
		isObstacle = Physics2D.Linecast(transform.position, frontPosition.position, 1<<LayerMask.NameToLayer("Ground"));
		

		// An obstacle takes priority over attacking, so the enemy jumps even while isPlayer is
		// set.
		if (isObstacle) {
				anitor.SetTrigger("Jump");
				rigid2d.AddForce(new Vector2(1,10f));
				

			}

		else if (isPlayer) {
				// isPlayer stays true until boolPlayerfalse is called.
				anitor.SetTrigger("Attack");
				// Clears the None flag so that the None branch cannot run while the player flag is
				// set.
				isNone = false;
			}
		else if(isNone){
			isPlayer = false;
				}

		else
			{
			// Force is added every fixed step while nothing else applies, so speed builds up until
			// drag or collisions limit it.
			rigid2d.AddForce(new Vector2(3, 0));
		
			}
				
		}
}
