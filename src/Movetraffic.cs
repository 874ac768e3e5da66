/*
 * Moves traffic forward along local Z at 30 units per second. Hitting a "Truck" or "Traffic"
 * object stops it, and a coroutine resumes movement five seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Movetraffic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	private bool shouldMove = true;
	void Update ()
    {
        if (shouldMove)
        {
            transform.Translate(0, 0, Time.deltaTime * 30);
        }
	}
   

    public void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "Truck" || col.gameObject.tag == "Traffic")
        {
            shouldMove = false;
            // Each collision starts its own timer, so the earliest one to finish resumes movement.
            StartCoroutine(StartMovingVehicle());
        }
    }
    IEnumerator StartMovingVehicle()
    {
       
        yield return new WaitForSeconds(5f);
        
        shouldMove = true;


    }
}
