/*
 * Judges a race at the finish trigger. If the opponent enters first, OpponentHasReached is set,
 * and a later truck entry shows the failed panel and mutes audio. If the truck arrives first, it
 * shows the complete panel with fireworks and unlocks the next race level in PlayerPrefs, from
 * "LevelRc2" after level 1 up to "LevelRc8" after level 7. Unless "ADSUNLOCK" is 1, either result
 * shows one interstitial ad, trying two ad providers in opposite order for a loss and a win.
 */
using UnityEngine;

[System.Serializable]
public class RaceWin : MonoBehaviour
{
   
    public GameObject Player;
    public GameObject opponent;
    public static bool OpponentHasReached;
    public static bool PlayerHasReached;
    public GameObject levelFailedPanel;
    public GameObject levelCompletePanel;
    public GameObject RccCanvass;
    public GameObject Fireworks;
    public GameObject FireworksSound;
    bool once;
    // Use this for initialization
    void Start ()
    {
        // Statics keep their values across scene loads, so both flags are cleared each time this
        // finish line is set up.
        OpponentHasReached = false;
        PlayerHasReached = false;
        // These tag lookups replace whatever was assigned in the Inspector.
        Player = GameObject.FindGameObjectWithTag("Truck");
        opponent = GameObject.FindGameObjectWithTag("Opponent");
        // once limits ads to one per scene. It is cleared only when an ad actually shows, so if
        // neither provider is ready, a later truck entry tries again.
        once = true;
    }
	
	// Update is called once per frame
	void Update ()
    {

    }
    
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Opponent")
        {
            OpponentHasReached = true;
        }
       else  if (col.gameObject.tag == "Truck")
        {
            if (OpponentHasReached == true)
            {
                // Volume stays at 0 until something sets it back; the time-trial level-select
                // Start restores it to 1.
                AudioListener.volume = 0;
                levelFailedPanel.SetActive(true);
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && once == true)
                {
                    if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.show();
                        once = false;
                    }
                    else
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        once = false;
                    }
                    
                }
            }
            else
                if (!OpponentHasReached)
            {
                RccCanvass.SetActive(false);
                
                Fireworks.SetActive(true);
                FireworksSound.SetActive(true);
                levelCompletePanel.SetActive(true);
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && once == true)
                {
                    if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine.Advertisements.Advertisement.Show();
                        once = false;
                    }
                    else
                        if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.show();
                        once = false;
                    }
                }
                // A LevelNo of 8 or more unlocks nothing here. For example, winning level 3 sets
                // "LevelRc4" to 1.
                if (LevelsControllerRace.LevelNo == 1)
                {
                    PlayerPrefs.SetInt("LevelRc2", 1);
                }
                if (LevelsControllerRace.LevelNo == 2)
                {
                    PlayerPrefs.SetInt("LevelRc3", 1);
                }
                if (LevelsControllerRace.LevelNo == 3)
                {
                    PlayerPrefs.SetInt("LevelRc4", 1);
                }
                if (LevelsControllerRace.LevelNo == 4)
                {
                    PlayerPrefs.SetInt("LevelRc5", 1);
                }
                if (LevelsControllerRace.LevelNo == 5)
                {
                    PlayerPrefs.SetInt("LevelRc6", 1);
                }
                if (LevelsControllerRace.LevelNo == 6)
                {
                    PlayerPrefs.SetInt("LevelRc7", 1);
                }
                if (LevelsControllerRace.LevelNo == 7)
                {
                    PlayerPrefs.SetInt("LevelRc8", 1);
                }
            }
        }
    }

}
