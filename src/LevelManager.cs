/*
 * Sets up the level scene. Awake keeps active only the truck picked by the "T" preference and
 * points player at it. Start resets the time scale, hides every level root and finds the pos1 to
 * pos8 spawn markers by tag. Update then shows the root for LevelsController.LevelNo and sets its
 * skybox, and for levels 2 to 8 it also moves the truck to a spawn marker once, guarded by
 * changePosition. Awake must run before Update so that the object moved is the chosen truck.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject MainCam;
	public GameObject[] levels;
	public GameObject Pos1;
	public GameObject Pos2;
	public GameObject Pos3;
	public GameObject Pos4;
	public GameObject Pos5;
    public GameObject Pos6;
    public GameObject Pos7;
    public GameObject Pos8;
    public GameObject Pos9;
    public Material skyboxSnow;
    public Material skyboxForest;
    public Material skyboxDesert;

    /// <summary>
    /// Set in Start and cleared after the first move, so the teleport and skybox change for levels
    /// 2 to 8 happen on one frame only.
    /// </summary>
    bool changePosition;

	public GameObject player;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;

	/// <summary>
	/// "T" selects the truck: 1 keeps the first one, and 2 to 5 switch player to player2 through
	/// player5. Example: T = 3 activates player3, and Update later moves it to the spawn marker.
	/// For any other value, including a missing key (0), player stays the first truck and is left
	/// inactive.
	/// </summary>
	void Awake ()
    {
		player.SetActive (false);
		player2.SetActive (false);
		player3.SetActive (false);
		player4.SetActive (false);

		if(PlayerPrefs.GetInt("T") == 1)
        {
			player = player;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 2)
        {
			print ("HelloIMHere");
			player = player2;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 3)
        {
			print ("HelloIMHere");
			player = player3;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 4)
        {
			print ("HelloIMHere");
			player = player4;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 5)
        {
			print ("HelloIMHere");
			player = player5;
			player.SetActive (true);
		}

		
	}

	void Start ()
    {

        Time.timeScale = 1;

        // Hides every root, including any left active in the scene, so only the one Update turns
        // on is visible.
        for(int i = 0; i< levels.Length; i++)
        {
            levels [i].SetActive (false);
        }

        changePosition = true;
		// A tag lookup gives null if no object carries the tag. Each level from 2 to 8 needs its
		// marker, and level N uses pos(N-1).
		Pos1 = GameObject.FindGameObjectWithTag ("pos1");
		Pos2 = GameObject.FindGameObjectWithTag ("pos2");
		Pos3 = GameObject.FindGameObjectWithTag ("pos3");
		Pos4 = GameObject.FindGameObjectWithTag ("pos4");
		Pos5 = GameObject.FindGameObjectWithTag ("pos5");
		Pos6 = GameObject.FindGameObjectWithTag ("pos6");
        Pos7 = GameObject.FindGameObjectWithTag("pos7");
        Pos8 = GameObject.FindGameObjectWithTag("pos8");

    }
	
	void Update () 
	{
        // Level 1 has no spawn move, so the truck starts where the scene places it. This branch
        // reapplies the desert skybox and the root every frame.
        if(LevelsController.LevelNo == 1)
        {

            RenderSettings.skybox = skyboxDesert;
            levels[0].SetActive(true);
        }
        if (LevelsController.LevelNo == 2 && changePosition)
        {
            levels[1].SetActive(true);
            print("Gothere");
            // Level N uses levels[N-1] and marker Pos(N-1), so level 2 here uses levels[1] and
            // Pos1. The skyboxes for levels 1 to 8 run desert, forest, snow, desert, forest, snow,
            // forest, desert.
            player.transform.position = Pos1.transform.position;
            player.transform.rotation = Pos1.transform.rotation;
            RenderSettings.skybox = skyboxForest;
            changePosition = false;
        }

        if (LevelsController.LevelNo == 3 && changePosition == true)
        {
            levels[2].SetActive(true);
            player.transform.position = Pos2.transform.position;
            player.transform.rotation = Pos2.transform.rotation;
            RenderSettings.skybox = skyboxSnow;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 4 && changePosition == true)
        {
            levels[3].SetActive(true);
            player.transform.position = Pos3.transform.position;
            player.transform.rotation = Pos3.transform.rotation;
            RenderSettings.skybox = skyboxDesert;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 5 && changePosition == true)
        {

            levels[4].SetActive(true);
            player.transform.position = Pos4.transform.position;
            player.transform.rotation = Pos4.transform.rotation;
            RenderSettings.skybox = skyboxForest;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 6 && changePosition == true)
        {
            levels[5].SetActive(true);
            player.transform.position = Pos5.transform.position;
            player.transform.rotation = Pos5.transform.rotation;
            RenderSettings.skybox = skyboxSnow;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 7 && changePosition == true)
        {

            levels[6].SetActive(true);
            player.transform.position = Pos6.transform.position;
            player.transform.rotation = Pos6.transform.rotation;
            RenderSettings.skybox = skyboxForest;
            changePosition = false;
        }
        if (LevelsController.LevelNo == 8 && changePosition == true)
        {
            levels[7].SetActive(true);
            player.transform.position = Pos7.transform.position;
            player.transform.rotation = Pos7.transform.rotation;
            RenderSettings.skybox = skyboxDesert;
            changePosition = false;
        }
    }

   
}
