using UnityEngine;

public class ChangeSkybox : MonoBehaviour
{
    public Material skybox;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //Make sure the collider of this obj is trigger. otherwise it will collide with truck.
    void OnTriggerEnter(Collider col)
    {
        // Only objects tagged Truck swap the global skybox, and it stays swapped after they leave.
        if (col.gameObject.tag == "Truck")
        {
            RenderSettings.skybox = skybox;
        }
    }
}
