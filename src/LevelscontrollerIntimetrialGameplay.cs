/*
 * Drives the time-trial level-select screen. Each frame it hides the lock overlay of every level
 * whose PlayerPrefs unlock flag equals 1, and its buttons start loading only for level 1 or an
 * unlocked level. A chosen level goes into the static LevelNo. mainMenu then copies it to
 * LevelsController.LevelNo, shows the loading panel and loads build scene 3 after five seconds.
 * The click sound is played by briefly enabling a GameObject.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class LevelscontrollerIntimetrialGameplay : MonoBehaviour
{
    /// <summary>
    /// The chosen time-trial level, handed on to LevelsController.LevelNo, which the loaded
    /// gameplay scene reads.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// Overlays are in level order: locks[0] covers level 2 and locks[8] covers level 10, so Update
    /// needs at least nine entries.
    /// </summary>
    public GameObject[] locks;
    public GameObject loading;
    public GameObject ClickSound;

    void Start()
    {
        // Resets time scale and global volume to 1. RaceWin sets AudioListener.volume to 0 when a
        // race is lost.
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    // Update is called once per frame
    void Update()
    {

        // These checks run every frame, so a level unlocked while this screen is open loses its
        // lock at once. No code here shows an overlay again.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            locks[0].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            locks[1].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            locks[2].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            locks[3].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            locks[4].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            locks[5].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            locks[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            locks[7].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            locks[8].SetActive(false);
        }

    }
    public void On1()
    {
        StartCoroutine(PlayClick());

        LevelNo = 1;
        StartCoroutine(mainMenu());
    }
    public void On2()
    {
        StartCoroutine(PlayClick());
        // A locked level only plays the click: an unset key reads 0, which fails the test.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            LevelNo = 2;
            StartCoroutine(mainMenu());
        }

    }
    public void On3()
    {

        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            LevelNo = 3;
            StartCoroutine(mainMenu());
        }

    }
    public void On4()
    {

        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            LevelNo = 4;
            StartCoroutine(mainMenu());
        }

    }
    public void On5()
    {

        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            LevelNo = 5;
            StartCoroutine(mainMenu());
        }

    }
    public void On6()
    {

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            LevelNo = 6;
            StartCoroutine(mainMenu());
        }


    }
    public void On7()
    {

        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            LevelNo = 7;

            StartCoroutine(mainMenu());
        }

    }
    public void On8()

    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            LevelNo = 8;
            StartCoroutine(mainMenu());
        }

    }
    IEnumerator PlayClick()
    {
        ClickSound.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        ClickSound.SetActive(false);

    }
    IEnumerator mainMenu()
    {
        loading.SetActive(true);
        // The level is copied before the wait, so LevelsController.LevelNo already holds the
        // choice when scene 3 loads.
        LevelsController.LevelNo = LevelNo;
        yield return new WaitForSeconds(5f);
        Application.LoadLevel(3);
    }
}
