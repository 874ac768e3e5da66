using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrintTruckSpeed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
