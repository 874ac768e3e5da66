using UnityEngine.Advertisements;
using UnityEngine;

public class cameraRotator : MonoBehaviour {

	// Use this for initialization
	public GameObject target;
	private Vector3 point;

	private float speedMod = 1.0f;

	void Start () {
		// Cached once; later target moves are ignored.
		point = target.transform.position;
		transform.LookAt (point);
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits 20 degrees per second.
		transform.RotateAround (point, new Vector3 (0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * speedMod);

	}
}
