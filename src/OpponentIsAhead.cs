using UnityEngine;

[System.Serializable]
public class OpponentIsAhead : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// The OppoBack tag is matched, but nothing happens in that branch.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "OppoBack")
        {
           
        }
    }
}
