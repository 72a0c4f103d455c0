/*
 * When a Player-tagged object enters this trigger, takes the object pooled under _TxtName from the
 * ObjectPool singleton, moves it here and activates it.
 */
using UnityEngine;

public class Inst_Txt : MonoBehaviour {
	public string _TxtName = string.Empty;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player")) {
			GameObject _ScoreTextInstance = Singleton<ObjectPool>.Instance.PopFromPool(_TxtName);
			_ScoreTextInstance.transform.position = gameObject.transform.position;
			_ScoreTextInstance.SetActive (true);
		}
	}
}
