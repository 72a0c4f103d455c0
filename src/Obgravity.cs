/*
 * Sets the body's gravity scale from outside. It points upward or downward depending on the call.
 */
using UnityEngine;

public class Obgravity : MonoBehaviour {

	public Rigidbody2D _rigid;
	/// <summary>
	/// Negates the scale: Ugravity(2) gives -2, so the body falls upward.
	/// </summary>
	public void Ugravity(int scale){
		_rigid.gravityScale = -scale;
		}
		public void Dgravity(int scale){
			_rigid.gravityScale = scale;
		}
}
