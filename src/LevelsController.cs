/*
 * Drives the level-select menu. Update hides each lock whose "LevelN" preference is 1. Each button
 * handler records the chosen level in the static LevelNo, which LevelManager and LevelCompleted
 * read in the next scene, then shows the loading panel and an interstitial and loads scene 3 after
 * five seconds.
 */
using UnityEngine;
using System.Collections;

public class LevelsController : MonoBehaviour
{
    /// <summary>
    /// Static, so the value survives the scene load; it stays at 0 until a button sets it.
    /// </summary>
    public static int LevelNo;
    public GameObject[] locks;
    public GameObject loading;
    public GameObject ClickSound;

    public GameObject[] Environmentslocks;
    // Use this for initialization
    void Start()
    {

        Time.timeScale = 1;
        AudioListener.volume = 1;


    }

    // Update is called once per frame
    void Update()
    {

		// locks[k] belongs to level k+2, so locks needs at least nine entries, and level 1 has no
		// lock. Unlocking level 6 also clears both entries of Environmentslocks.
		if(PlayerPrefs.GetInt("Level2") == 1){
			locks [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level3") == 1){
			locks [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level4") == 1){
			locks [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level5") == 1){
			locks [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level6") == 1){
			locks [4].SetActive (false);
            Environmentslocks[0].SetActive (false);
            Environmentslocks[1].SetActive(false);
        }
		if(PlayerPrefs.GetInt("Level7") == 1){
			locks [5].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level8") == 1){
			locks [6].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level9") == 1){
			locks [7].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level10") == 1){
			locks [8].SetActive (false);
		}

    }
	public void On1()
	{
        StartCoroutine(PlayClick());
        LevelNo = 1;
		StartCoroutine (mainMenu());

	}
	public void On2()
	{
        // The click plays even when the level is still locked and nothing else happens.
        StartCoroutine(PlayClick());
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
           
			StartCoroutine (mainMenu());
        }

	}
	public void On4()
	{
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
			LevelNo = 4;
         
			StartCoroutine (mainMenu());
        }

	}
	public void On5()
	{
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
			LevelNo = 5;
        
			StartCoroutine (mainMenu());
        }

	}
	/// <summary>
	/// Unlike the other handlers, this one plays no click sound.
	/// </summary>
	public void On6()
	{

		if (PlayerPrefs.GetInt("Level6") == 1)
        {
			LevelNo = 6;
		
			StartCoroutine (mainMenu());
        }

	}
	public void On7()
	{
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
			LevelNo = 7;
         
			StartCoroutine (mainMenu());
        }

	}
	public void On8()
	{
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
			LevelNo = 8;
		
			StartCoroutine (mainMenu());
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

        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showInterstitial();

        // This waits five seconds of scaled time. Start sets the time scale to 1, so the wait runs
        // even if an earlier scene left it at 0.
        yield return new WaitForSeconds(5f);
		Application.LoadLevel (3);
	}

}
