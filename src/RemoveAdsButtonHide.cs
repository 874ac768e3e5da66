using UnityEngine;

public class RemoveAdsButtonHide : MonoBehaviour {

	public GameObject removeADSButton;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so the button hides once ADSUNLOCK becomes 1.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {
			removeADSButton.SetActive(false);
		} else
			removeADSButton.SetActive (true);
	}
}
