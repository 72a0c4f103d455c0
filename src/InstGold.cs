using UnityEngine;

public class InstGold : MonoBehaviour {
	public GameObject Gold;

	// Chỉnh tham số rendom giới hạn
	public float _Rand_MaxX;
	public float _Rand_Lowx;
	public float _Rand_MaxY;
	public float _Rand_Lowy;

	private float _InstPosX;
	private float _InstPosY;

	public float Timer;
	public float Delay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Timer += Time.deltaTime;

		// One Gold spawns every Delay seconds; the timer resets to zero, so time past Delay is
		// dropped.
		if (Timer > Delay) {
			_InstPosX = Random.Range (_Rand_Lowx, _Rand_MaxX);
			_InstPosY = Random.Range (_Rand_Lowy, _Rand_MaxY);

			GameObject _GoldInstance = Instantiate (Gold, transform.position, transform.rotation);
			// The clone is moved to a random point inside the X and Y ranges.
			_GoldInstance.transform.position = new Vector2 (_InstPosX, _InstPosY);

			Timer = 0f;
		} 
	}
}
