/*
 * Awards near-miss points when a "Traffic" object enters this trigger while the player's Rigidbody
 * is moving. It shows a +300 panel if the two centers are within 1 unit, otherwise a +200 panel,
 * and adds the points once the panel's two seconds end. The running total is the static
 * scoreOFeach, reset in Start and shown in score.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class PlusDetection : MonoBehaviour
{
   
    public static int currentScore;
    public Text score;
    public GameObject player;
    public float speed;
    public GameObject plusPanel300, plusPanel200;
    private float distance;
    public static int scoreOFeach = 0;
    // Use this for initialization
    void Start()
    {
        scoreOFeach = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Traffic")
        {
            speed = player.gameObject.GetComponent<Rigidbody>().velocity.magnitude;
            distance = Vector3.Distance(transform.position, col.gameObject.transform.position);
            // Speed is a magnitude and cannot be negative, so a stationary player triggers neither
            // branch. For example, distance 0.8 awards 300 and distance 1.5 awards 200.
            if (speed > 0 && distance <= 1.0f)
            {
                print("CollidedSm");
                StartCoroutine(showPlus());
            }
            else if (speed > 0 && distance > 1.0f)
            {
                print("CollidedLrg");
                StartCoroutine(showPlus2());
            }
        }
    }


    IEnumerator showPlus()
    {
        print("GotHere");
        plusPanel300.SetActive(true);
        yield return new WaitForSeconds(2.0f);        
        plusPanel300.SetActive(false);
        scoreOFeach = scoreOFeach + 300;
        score.text = string.Empty + scoreOFeach.ToString("0"); ;
    }
    IEnumerator showPlus2()
    {
        plusPanel200.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        plusPanel200.SetActive(false);
        scoreOFeach = scoreOFeach + 200;
        score.text = string.Empty + scoreOFeach.ToString("0");
    }
}
