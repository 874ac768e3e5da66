/*
 * Pushes its object forward along local Z. While shouldMove holds, each frame starts a
 * StartMovingVehicle coroutine. The coroutine steps 15, 6, 15, 15 and 15 times the current
 * deltaTime, waiting 4, 5, 6 and 7 seconds between steps.
 */
using UnityEngine;
using System.Collections;

public class MoveTruck : MonoBehaviour
{

	void Start ()
    {
	
	}
    private bool shouldMove = true;
	void Update ()
    {
        if (shouldMove)
        {
            StartCoroutine(StartMovingVehicle());
        }
	}    
	IEnumerator StartMovingVehicle()
    {
        transform.Translate(0, 0, Time.deltaTime * 15);
        yield return new WaitForSeconds(4f);
        transform.Translate(0, 0, Time.deltaTime * 6);
        yield return new WaitForSeconds(5f);
        transform.Translate(0, 0, Time.deltaTime * 15);
        yield return new WaitForSeconds(6f);
        transform.Translate(0, 0, Time.deltaTime * 15);
        yield return new WaitForSeconds(7f);
        transform.Translate(0, 0, Time.deltaTime * 15);
    }
}
