/*
 * Handles reaching the finish: when the object tagged "Truck" enters this trigger, OnTriggerEnter
 * marks the time trial as reached, disables the time-trial object, unlocks the next level, adds
 * 5000 to the saved score and starts GameOver. GameOver runs over about four seconds, swapping the
 * driving canvas for fireworks, a sound and the level-complete panel. It then tries one
 * interstitial ad unless the "ADSUNLOCK" preference is 1.
 */
using System.Collections;
using UnityEngine;





public class LevelCompleted : MonoBehaviour
{
    public GameObject levelComplete;
    public GameObject Fireworks;
    public GameObject FireworksSound;
    public GameObject RccCanvass;
    /// <summary>
    /// True from Start until an ad has actually been shown, so at most one ad is shown per instance
    /// of this script.
    /// </summary>
    bool once;
    /// <summary>
    /// Set on the truck's first trigger entry; later entries are ignored.
    /// </summary>
    bool reached;
    int currentScore;
    public GameObject timetrialScriptDestroy;

    // Use this for initialization
    void Start()
    {
       
        once = true;

    }

    // Update is called once per frame
    void Update()
    {


    }


    /// <summary>
    /// The waits use scaled time, so this sequence does not advance while the time scale is 0.
    /// </summary>
    IEnumerator GameOver()
    {
        RccCanvass.SetActive(false);

        Fireworks.SetActive(true);

        yield return new WaitForSeconds(2f);
        FireworksSound.SetActive(true);
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
        }
        levelComplete.SetActive(true);
// PlayerPrefs.GetInt returns 0 for a missing key, so a player who never set "ADSUNLOCK" gets the
// ad attempt. Unity Ads is tried first, and the Heyzap interstitial only when Unity Ads is not
// ready. If neither is ready, once stays true but the coroutine ends, so nothing retries.
if (PlayerPrefs.GetInt("ADSUNLOCK") != 1&&once)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
                once = false;
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.show();
                once = false;
            }
        }
    }


    public void OnTriggerEnter(Collider col)
    {

        // Only the truck's first entry counts, so the points and the completion run once.
        if (col.gameObject.tag == "Truck" && !reached)
        {
            reached = true;
            TimeTrialScript.playerhasreached = true;
            timetrialScriptDestroy.SetActive(false);

            print("Agaya");
            // The coroutine runs up to its first yield right here, so the canvas is hidden and the
            // fireworks start in this same call, before the score below is saved.
            StartCoroutine(GameOver());


            // Each level N from 1 to 7 writes "Level{N+1}" = 1, which LevelsController reads to
            // unlock that button, and adds 5000 to "PlayerScore". Example: on level 3 with a saved
            // score of 12000, "Level4" becomes 1 and the score becomes 17000. Any other LevelNo,
            // including 8, changes neither value.
            if (LevelsController.LevelNo == 1)
            {
                PlayerPrefs.SetInt("Level2", 1);


                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }

            if (LevelsController.LevelNo == 2)
            {
                PlayerPrefs.SetInt("Level3", 1);

                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }

            if (LevelsController.LevelNo == 3)
            {
                PlayerPrefs.SetInt("Level4", 1);

                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }
            if (LevelsController.LevelNo == 4)
            {
                PlayerPrefs.SetInt("Level5", 1);

                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }
            if (LevelsController.LevelNo == 5)
            {
                PlayerPrefs.SetInt("Level6", 1);

                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }
            if (LevelsController.LevelNo == 6)
            {
                PlayerPrefs.SetInt("Level7", 1);

                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }
            if (LevelsController.LevelNo == 7)
            {
                PlayerPrefs.SetInt("Level8", 1);


                currentScore = PlayerPrefs.GetInt("PlayerScore");
                currentScore = currentScore + 5000;
                PlayerPrefs.SetInt("PlayerScore", currentScore);
            }
        }
    }


}
