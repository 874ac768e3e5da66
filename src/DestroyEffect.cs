using UnityEngine;

public class DestroyEffect : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Pressing Z, X or C removes this whole object immediately.
        if(Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.C))
            Destroy(this.transform.gameObject);
    }
}
