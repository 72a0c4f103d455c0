/*
 * Shows a single indicator for the current connection type: AddUI_Wifi for local network,
 * AddUI_Lte for carrier data, NotConnect for none.
 */
using UnityEngine;

public class Network : MonoBehaviour {
	public GameObject AddUI_Wifi;
	public GameObject AddUI_Lte;
	public GameObject NotConnect;
	// Use this for initialization
	void Start () {
		AddUI_Wifi.SetActive (false);
		AddUI_Lte.SetActive (false);
		NotConnect.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame so the indicator follows connection changes. Each case activates one
		// object and deactivates the other two.
		switch (Application.internetReachability) {
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			AddUI_Wifi.SetActive (true);
			AddUI_Lte.SetActive (false);
			NotConnect.SetActive (false);
			break;
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			AddUI_Wifi.SetActive (false);
			AddUI_Lte.SetActive (true);
			NotConnect.SetActive (false);
			break;
		case NetworkReachability.NotReachable:
			AddUI_Wifi.SetActive (false);
			AddUI_Lte.SetActive (false);
			NotConnect.SetActive (true);
			break;
		}
	}
}
