using UnityEngine;

public class DestroyTraffic : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Traffic")
        {
            // Traffic is removed two seconds after entering, not at once.
            Destroy(col.gameObject,2);
        }
    }
}
