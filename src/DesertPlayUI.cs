/*
 * Pause-menu handlers. Pausing mutes all audio through the global AudioListener volume, opens
 * PausePanel and shows a StartApp ad unless ADSUNLOCK is 1. Home, restart and resume each restore
 * full volume.
 */
using UnityEngine;

public class DesertPlayUI : MonoBehaviour
{
    public GameObject PausePanel;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void onHome()
    {
        AudioListener.volume = 1;
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    public void onRestart()
    {
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void onResume()
    {
        AudioListener.volume = 1;
        PausePanel.SetActive(false);
    }

    public void onPause()
    {
        if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            StartApp.StartAppWrapper.showAd();
        }
        AudioListener.volume = 0;
        PausePanel.SetActive(true);
    }
}
