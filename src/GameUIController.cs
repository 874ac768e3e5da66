using UnityEngine;

public class GameUIController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void onRestart()
    {
        // Reloads the current scene index. Static fields keep their values across the reload.
        Application.LoadLevel(Application.loadedLevel);
    }
}
