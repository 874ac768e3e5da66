/*
 * Runs the level-select menu: each frame it hides the lock for every level whose "LevelRc"
 * PlayerPrefs flag is 1, and the On handlers pick a level (level 1 always, others only once
 * unlocked) and start mainMenu, which shows the loading panel, passes the level on, waits five
 * seconds and loads scene index 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript1 : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared across instances; mainMenu copies it into
	/// LevelsControllerRace.LevelNo.
	/// </summary>
	public static int LevelNo;
	// Use this for initialization
	public GameObject[] locks;
	public GameObject loadingPanel, ModePanel;

	void Start () {
		// Restores normal speed and sound whatever the previous scene left them at.
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Lock index is level minus two, so LevelRc2 hides locks[0] and LevelRc10 hides locks[8];
		// locks needs nine entries.
		if (PlayerPrefs.GetInt ("LevelRc2") == 1) {
			locks [0].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc3") == 1) {
			locks [1].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc4") == 1) {
			locks [2].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc5") == 1) {
			locks [3].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc6") == 1) {
			locks [4].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc7") == 1) {
			locks [5].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc8") == 1) {
			locks [6].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc9") == 1) {
			locks [7].SetActive (false);
		}if (PlayerPrefs.GetInt ("LevelRc10") == 1) {
			locks [8].SetActive (false);
		}
	}
	public void On1()
	{
		LevelNo = 1;
		StartCoroutine(mainMenu());
	}
	public void On2()
	{
		if(PlayerPrefs.GetInt("LevelRc2") == 1)
		{LevelNo = 2;
		StartCoroutine( mainMenu());
		}
		
	}
	public void On3()
	{if (PlayerPrefs.GetInt ("LevelRc3") == 1) {
			LevelNo = 3;
			StartCoroutine (mainMenu ());
		}
	}
	public void On4()
	{
		if(PlayerPrefs.GetInt("LevelRc4") == 1)
		{LevelNo = 4;
		StartCoroutine(mainMenu());
		}
	}
	public void On5()
	{
		if (PlayerPrefs.GetInt ("LevelRc5") == 1) {
			LevelNo = 5;
			StartCoroutine (mainMenu ());
		}
	}
	public void On6()
	{
		if (PlayerPrefs.GetInt ("LevelRc6") == 1) {
			LevelNo = 6;
			StartCoroutine (mainMenu ());
		}
	}
	public void On7()
	{
		if (PlayerPrefs.GetInt ("LevelRc7") == 1) {
			LevelNo = 7;
			StartCoroutine (mainMenu ());
		}
	}
	public void On8()
	{
		if (PlayerPrefs.GetInt ("LevelRc8") == 1) {
			LevelNo = 8;
			StartCoroutine (mainMenu ());
		}
	}

	IEnumerator mainMenu(){
		print ("GotHere");
		ModePanel.SetActive (false);
		loadingPanel.SetActive (true);
		LevelsControllerRace.LevelNo = LevelNo;
		// This wait runs on scaled time, so it depends on the timeScale of 1 set in Start.
		yield return new WaitForSeconds (5);
		Application.LoadLevel (4);
	}
}
