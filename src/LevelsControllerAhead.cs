/*
 * Level-select menu whose buttons set their own static LevelNo and copy it into
 * LevelsController.LevelNo, then load scene 3 after five seconds. Update hides locks from the same
 * "LevelN" preferences.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Same lock and selection logic as LevelsController, but with no click sound or ads. Its static
/// LevelNo is handed on to LevelsController.LevelNo, which is the one LevelManager reads.
/// </summary>
public class LevelsControllerAhead : MonoBehaviour {


	/// <summary>
	/// Only mainMenu reads this value, to copy it into LevelsController.LevelNo.
	/// </summary>
	public static int LevelNo;
	public GameObject[] locks;
	public GameObject loading;
	// Use this for initialization
	void Start ()
    {
		
			Time.timeScale = 1;
        AudioListener.volume = 1;


    }
	
	// Update is called once per frame
	void Update () 
	{
		
		// Same mapping as LevelsController: locks[k] is cleared when "Level{k+2}" is 1, so nine
		// entries are needed. There are no environment locks here.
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
		
			// Level 1 is always open; every other button does nothing while its preference is not
			// 1.
			LevelNo = 1;
                StartCoroutine(mainMenu());
        

    }
	public void On2()
	{
		if (PlayerPrefs.GetInt("Level2") == 1)
        {
			LevelNo = 2;
            StartCoroutine(mainMenu());

        }

	}
	public void On3()
	{
		if (PlayerPrefs.GetInt("Level3") == 1)
        {
			LevelNo = 3;
           
			StartCoroutine (mainMenu());
        }

	}
	public void On4()
	{
		
		if (PlayerPrefs.GetInt("Level4") == 1)
        {
			LevelNo = 4;
         
			StartCoroutine (mainMenu());
        }

	}
	public void On5()
	{
		
		if (PlayerPrefs.GetInt("Level5") == 1)
        {
			LevelNo = 5;
        
			StartCoroutine (mainMenu());
        }

	}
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
		
		if (PlayerPrefs.GetInt("Level7") == 1)
        {
			LevelNo = 7;
         
			StartCoroutine (mainMenu());
        }

	}
	public void On8()
	{
		
		if (PlayerPrefs.GetInt("Level8") == 1)
        {
			LevelNo = 8;
		
			StartCoroutine (mainMenu());
        }

	}
	IEnumerator mainMenu()
	{
        loading.SetActive(true);
        // Copied before the wait, so LevelsController.LevelNo already holds the choice when the
        // level scene's managers read it. Example: On5 with "Level5" = 1 sets both values to 5.
        LevelsController.LevelNo = LevelNo;

        yield return new WaitForSeconds(5f);
        Application.LoadLevel(3);
	}
}
