/*
 * Scales the flame particle speed with the truck's speed. Start finds the object tagged "Truck"
 * once. Each frame, Update reads that object's Rigidbody speed and sets the same forward local
 * velocity on the first three flame emitters, choosing 5, 10 or 20 from three speed bands.
 */
using UnityEngine;

public class IncreaseFlameWithSpeed : MonoBehaviour
{
    public GameObject[] flame;
    public GameObject player;
    public float speed;


    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Truck");
    }

    // Update is called once per frame
    void Update()
    {
        // The magnitude of the velocity ignores direction and is never negative. The tagged object
        // must carry a Rigidbody.
        speed = player.gameObject.GetComponent<Rigidbody>().velocity.magnitude;

        // Example: a speed of 50 falls in (20, 80] and sets 10, and a speed of exactly 80 also
        // gives 10, while 80.1 gives 20.
        if (speed > 20 && speed <= 80)
        {
            flame[0].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 10);
            flame[1].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 10);
            flame[2].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 10);
			
        }
        else if (speed > 80)
        {
            flame[0].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 20);
            flame[1].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 20);
            flame[2].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 20);
			
        }
        
         else if (speed < 20)
		{
            // Speeds under 20 give 5. At exactly 20 none of the three branches matches, so the
            // emitters keep whatever velocity the last frame set.
            flame[0].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 5);
            flame[1].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 5);
            flame[2].gameObject.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, 0, 5);
        }
    }
}
