using UnityEngine;

public class ReturnTr : MonoBehaviour {
	public float _ReturndePos;
	public float _CurrPos;

	public Transform _StartPos;
	// Phục hồi đoạn đường mình chạy qua kèm vật phẩm
	// Use this for initialization
	void Start () {
		// The segment starts at _StartPos.
		gameObject.transform.position = _StartPos.position;
	}
	
	// Update is called once per frame
	void Update () {
		_CurrPos = gameObject.transform.position.x;
		// Once the segment scrolls left past _ReturndePos it jumps back to _StartPos, so the track
		// loops.
		if (_CurrPos < _ReturndePos) {
			gameObject.transform.position = _StartPos.position;
		}
	}
}
