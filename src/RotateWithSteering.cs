using UnityEngine;

public class RotateWithSteering : MonoBehaviour {

	public GameObject SteeringGameObject;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Copies world rotation each frame; SteeringGameObject must be assigned.
		transform.rotation = SteeringGameObject.transform.rotation;
	}
}
