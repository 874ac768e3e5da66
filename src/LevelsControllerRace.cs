/*
 * Race level-select menu. Update hides each lock whose "LevelRcN" preference is 1. Each button
 * stores the chosen race in the static LevelNo that LevelManagerRace reads, hides the mode panel,
 * shows the loading panel and an interstitial, and loads scene 4 after five seconds.
 */
using UnityEngine;
using System.Collections;

public class LevelsControllerRace : MonoBehaviour {

	/// <summary>
	/// Static, so it survives the load of scene 4, where LevelManagerRace places the opponent from
	/// it in Awake.
	/// </summary>
	public static int LevelNo;
	public GameObject[] locks;
	public GameObject loadingPanel;
	public GameObject ModePanel; 
	public GameObject ClickSound;
	// Use this for initialization
	void Start ()
	{

		Time.timeScale = 1;
        AudioListener.volume = 1;

    }
	
	// Update is called once per frame
	void Update () 
	{
		// Uses the "LevelRcN" keys, which are separate from the "LevelN" keys of the other menu,
		// so race and level progress unlock independently. locks[k] belongs to race k+2.
		if(PlayerPrefs.GetInt("LevelRc2") == 1){
			locks [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc3") == 1){
			locks [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc4") == 1){
			locks [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc5") == 1){
			locks [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc6") == 1){
			locks [4].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc7") == 1){
			locks [5].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc8") == 1){
			locks [6].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc9") == 1){
			locks [7].SetActive (false);
		}
		if(PlayerPrefs.GetInt("LevelRc10") == 1){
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
        // The click plays even for a locked race; only an unlocked one changes LevelNo and starts
        // loading.
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc2") == 1)
        {

			LevelNo = 2;
			StartCoroutine (mainMenu());

        }

	}
	public void On3()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc3") == 1)
        {
			LevelNo = 3;
            StartCoroutine(mainMenu());
		}
	}
	public void On4()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc4") == 1)
        {
			LevelNo = 4;
			StartCoroutine (mainMenu());
		}
	}
	public void On5()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc5") == 1)
        {
			LevelNo = 5;
			StartCoroutine (mainMenu());
		}
	}
	public void On6()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc6") == 1)
        {
			LevelNo = 6;
			StartCoroutine (mainMenu());
		}
	}
	public void On7()
    {
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc7") == 1)
        {
			LevelNo = 7;
			StartCoroutine (mainMenu());
		}
	}
	public void On8()
	{
        StartCoroutine(PlayClick());
        if (PlayerPrefs.GetInt("LevelRc8") == 1)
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
		print ("GotHere");

        ModePanel.SetActive(false);
        loadingPanel.SetActive(true);
        admob.Admob.Instance().loadInterstitial();
        admob.Admob.Instance().showInterstitial();
        // This waits in scaled time. Start sets the time scale to 1, so the wait finishes even
        // after a paused scene.
        yield return new WaitForSeconds(5f);
		Application.LoadLevel (4);
	} 
}
