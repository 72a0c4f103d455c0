using UnityEngine;
using System.Collections;

public class GuiTweein : MonoBehaviour {

	public string _TextName;
	public float ScoreDelay = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame starts another DisplayScore, and each one returns this object to the pool
		// ScoreDelay seconds after it began.
		StartCoroutine ("DisplayScore");

		// Chuyển TXT đi lên theo trụ Y
		Vector3 position = transform.position;
		// Rises 0.1 units per frame, so the rise speed follows the frame rate.
		position.y += 0.1f;
		transform.position = position;
	}

	IEnumerator DisplayScore()
	{
		yield return new WaitForSeconds(ScoreDelay);
		Singleton<ObjectPool>.Instance.PushToPool(_TextName, gameObject);
	}
}
