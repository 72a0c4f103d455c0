/*
 * Places boxes by touch. OnBtta and OnBttB arm placement of obja or obj; each swaps its pair of on
 * and out buttons and hides delBox. OutBtta and OutBttB disarm placement and show delBox again.
 * While a mode is armed, Update moves this object to the touched world point. It spawns the box
 * there if the count stored under "1Box" or "2Box" is above zero, then stores the count minus one.
 */
using UnityEngine;

public class LoadOb : MonoBehaviour {
	public Vector2 touchpos;
	public GameObject obj;
	public GameObject obja;
	public GameObject BttOn;
	public GameObject BttOut;
	public GameObject delBox;

	public GameObject BttOna;
	public GameObject BttOuta;
	/// <summary>
	/// Shared by both modes: either On handler sets it and either Out handler clears it.
	/// </summary>
	private bool Load;
	private bool Loaded;
	private bool ObLoad;

	private bool a;
	private bool b;
	private bool c;
	private bool d;

	public int FB;
	public int B;

	public int FA;
	public int A;
	// Use this for initialization
	void Start () {
		delBox.SetActive (false);
		Load = false;
		ObLoad = false;

		BttOut.SetActive (false);
		BttOuta.SetActive (false);
	}

	public void OnBttB ()
	{
		b = true;
		delBox.SetActive (false);
		Load = true;
		BttOut.SetActive (true);
		BttOn.SetActive (false);
	}

	public void OutBttB ()
	{
		b = false;
		delBox.SetActive (true);
		Load = false;
		BttOut.SetActive (false);
		BttOn.SetActive (true);
	}

	public void OnBtta ()
	{
		a = true;
		delBox.SetActive (false);
		Load = true;
		BttOuta.SetActive (true);
		BttOna.SetActive (false);
	}

	public void OutBtta ()
	{
		a = false;
		delBox.SetActive (true);
		Load = false;
		BttOuta.SetActive (false);
		BttOna.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
		if (a) {
			if (Application.platform == RuntimePlatform.Android && Input.touchCount > 0) {
				Vector3 touchPoint = Input.GetTouch(0).position;
				// Integer division, so on a 1920-pixel-high screen, touches below y 480 (the
				// bottom quarter) are ignored.
				if(touchPoint.y >= Screen.height/4){
					// Relies on the first touch being reported as mouse button 0, so this fires on
					// the frame the touch begins.
					if (Input.GetMouseButtonDown (0)) {
						Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						Vector2 touchPos =  new Vector2 (mousePos.x,mousePos.y);
						transform.position = touchPos;

						FA = PlayerPrefs.GetInt ("1Box", 0);
						PlayerPrefs.Save ();
						// Example: with "1Box" at 3, one tap spawns obja and stores 2; at 0,
						// nothing spawns.
						if (Load == true && FA > 0) {
							A = FA - 1;
							SoundManager.instance.PlayBox ();
							Instantiate (obja, transform.position, Quaternion.identity);
							PlayerPrefs.SetInt ("1Box", A);
						}
					}
				}
			}
		}

		if (b) {
			if (Application.platform == RuntimePlatform.Android && Input.touchCount > 0) {
				Vector3 touchPoint = Input.GetTouch(0).position;
				if(touchPoint.y >= Screen.height/4){
					if (Input.GetMouseButtonDown (0)) {
						Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
						Vector2 touchPos =  new Vector2 (mousePos.x,mousePos.y);
						transform.position = touchPos;

						FB = PlayerPrefs.GetInt ("2Box", 0);
						PlayerPrefs.Save ();
						if (Load == true && FB > 0) {
							B = FB - 1;
							SoundManager.instance.PlayBox ();
							Instantiate (obj, transform.position, Quaternion.identity);
							PlayerPrefs.SetInt ("2Box", B);
						} 
					}
				}
			}
		}
	}
}
