using UnityEngine;

public class RemoveNativeEndless : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs once on load and removes both named native banners.
		admob.Admob.Instance().removeNativeBanner ("smallenvi");
		admob.Admob.Instance().removeNativeBanner ("smallenvi1");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
