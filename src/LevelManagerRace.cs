/*
 * Race counterpart of the level setup: it makes the same truck choice from "T", hides the roots
 * and makes the spawn moves, driven by LevelsControllerRace.LevelNo, and adds one opponent per
 * level. Awake activates the truck, then activates opponent N for race level N, places it on
 * oppPosN and sets the skybox. Start finds the pos and Opppos markers by tag, and Update shows the
 * level root and, for levels 2 to 8, moves the player once. Unlike LevelManager, the skybox is
 * chosen only in Awake.
 */
using UnityEngine;

public class LevelManagerRace : MonoBehaviour {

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

    /// <summary>
    /// Awake reads these before Start runs, so the opponent placement in Awake uses the objects
    /// assigned in the Inspector. The tag lookups in Start overwrite them afterward, and nothing
    /// here reads them again.
    /// </summary>
    public GameObject oppPos1;
	public GameObject oppPos2;
	public GameObject oppPos3;
	public GameObject oppPos4;
	public GameObject oppPos5;
	public GameObject oppPos6;
	public GameObject oppPos7;
	public GameObject oppPos8;

    /// <summary>
    /// Race level N activates only oppN; the other opponents keep whatever active state the scene
    /// gave them.
    /// </summary>
    public GameObject opp1;
	public GameObject opp2;
	public GameObject opp3;
	public GameObject opp4;
	public GameObject opp5;
	public GameObject opp6;
	public GameObject opp7;
	public GameObject opp8;
    public Material skyboxSnow;
    public Material skyboxForest;
    public Material skyboxDesert;

    /// <summary>
    /// Cleared after the first spawn move, so the player is placed on one frame only and is not
    /// pinned to the marker.
    /// </summary>
    bool changePosition;

	public GameObject player;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;

	/// <summary>
	/// Same truck choice as LevelManager: T from 1 to 5 selects player through player5. Any other
	/// value leaves player as the first truck, inactive.
	/// </summary>
	void Awake ()
	{
		player.SetActive (false);
		player2.SetActive (false);
		player3.SetActive (false);
		player4.SetActive (false);

		if(PlayerPrefs.GetInt("T") == 1){
			player = player;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 2){
			print ("HelloIMHere");
			player = player2;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 3){
			print ("HelloIMHere");
			player = player3;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 4){
			print ("HelloIMHere");
			player = player4;
			player.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("T") == 5){
			print ("HelloIMHere");
			player = player5;
			player.SetActive (true);
		}


        // Example: race level 3 shows opp3 at oppPos3 with the snow skybox. A LevelNo outside 1 to
        // 8, such as the 0 a static int starts with, places no opponent and sets no skybox.
        if (LevelsControllerRace.LevelNo == 1)
        {
            opp1.SetActive(true);
            opp1.transform.position = oppPos1.transform.position;
            opp1.transform.rotation = oppPos1.transform.rotation;
            RenderSettings.skybox = skyboxDesert;
        }
        if (LevelsControllerRace.LevelNo == 2)
        {
            opp2.SetActive(true);
            opp2.transform.position = oppPos2.transform.position;
            opp2.transform.rotation = oppPos2.transform.rotation;
            RenderSettings.skybox = skyboxForest;
        }
        if (LevelsControllerRace.LevelNo == 3)
        {
            opp3.SetActive(true);
            opp3.transform.position = oppPos3.transform.position;
            opp3.transform.rotation = oppPos3.transform.rotation;
            RenderSettings.skybox = skyboxSnow;
        }
        if (LevelsControllerRace.LevelNo == 4)
        {
            opp4.SetActive(true);
            opp4.transform.position = oppPos4.transform.position;
            opp4.transform.rotation = oppPos4.transform.rotation;
            RenderSettings.skybox = skyboxDesert;
        }
        if (LevelsControllerRace.LevelNo == 5)
        {
            opp5.SetActive(true);
            opp5.transform.position = oppPos5.transform.position;
            opp5.transform.rotation = oppPos5.transform.rotation;
            RenderSettings.skybox = skyboxForest;
        }
        if (LevelsControllerRace.LevelNo == 6)
        {
            opp6.SetActive(true);
            opp6.transform.position = oppPos6.transform.position;
            opp6.transform.rotation = oppPos6.transform.rotation;
            RenderSettings.skybox = skyboxSnow;
        }
        if (LevelsControllerRace.LevelNo == 7)
        {
            opp7.SetActive(true);
            opp7.transform.position = oppPos7.transform.position;
            opp7.transform.rotation = oppPos7.transform.rotation;
            RenderSettings.skybox = skyboxForest;
        }
        if (LevelsControllerRace.LevelNo == 8)
        {
            opp8.SetActive(true);
            opp8.transform.position = oppPos8.transform.position;
            opp8.transform.rotation = oppPos8.transform.rotation;
            RenderSettings.skybox = skyboxDesert;
        }
    }

	void Start () 
	{
		Time.timeScale = 1;

		// Start runs after Awake, so hiding the roots here also hides any opponent placed above
		// that sits under a level root, until Update reactivates that root.
		for(int i = 0; i< levels.Length; i++){
			levels [i].SetActive (false);
		}

		changePosition = true;
		Pos1 = GameObject.FindGameObjectWithTag ("pos1");
		Pos2 = GameObject.FindGameObjectWithTag ("pos2");
		Pos3 = GameObject.FindGameObjectWithTag ("pos3");
		Pos4 = GameObject.FindGameObjectWithTag ("pos4");
		Pos5 = GameObject.FindGameObjectWithTag ("pos5");
		Pos6 = GameObject.FindGameObjectWithTag ("pos6");
        Pos7 = GameObject.FindGameObjectWithTag("pos7");
        Pos8 = GameObject.FindGameObjectWithTag("pos8");


        oppPos1 = GameObject.FindGameObjectWithTag ("Opppos1");
		oppPos2 = GameObject.FindGameObjectWithTag ("Opppos2");
		oppPos3 = GameObject.FindGameObjectWithTag ("Opppos3");
		oppPos4 = GameObject.FindGameObjectWithTag ("Opppos4");
		oppPos5 = GameObject.FindGameObjectWithTag ("Opppos5");
		oppPos6 = GameObject.FindGameObjectWithTag ("Opppos6");
		oppPos7 = GameObject.FindGameObjectWithTag ("Opppos7");
		oppPos8 = GameObject.FindGameObjectWithTag ("Opppos8");
    }

	void Update () 
	{
		// Level 1 only re-enables its root each frame, and the player keeps its scene position.
		if(LevelsControllerRace.LevelNo == 1){
			
			levels[0].SetActive (true);
            
		}
		if(LevelsControllerRace.LevelNo == 2 && changePosition == true){
			levels [1].SetActive (true);
			print ("Gothere");
			// Level N uses levels[N-1] and Pos(N-1), the same mapping as LevelManager. Opponents
			// instead use the matching oppPosN, one index higher.
			player.transform.position = Pos1.transform.position;
			player.transform.rotation = Pos1.transform.rotation;
			changePosition = false;
		}

		if(LevelsControllerRace.LevelNo == 3 && changePosition == true){
			levels [2].SetActive (true);
			player.transform.position = Pos2.transform.position;
			player.transform.rotation = Pos2.transform.rotation;
			changePosition = false;
		}
		if(LevelsControllerRace.LevelNo == 4 && changePosition == true){
			levels [3].SetActive (true);
			player.transform.position = Pos3.transform.position;
			player.transform.rotation = Pos3.transform.rotation;
			changePosition = false;
		}
		if(LevelsControllerRace.LevelNo == 5 && changePosition == true){

			levels [4].SetActive (true);
			player.transform.position = Pos4.transform.position;
			player.transform.rotation = Pos4.transform.rotation;
			changePosition = false;
		}
		if(LevelsControllerRace.LevelNo == 6 && changePosition == true){
			levels [5].SetActive (true);
			player.transform.position = Pos5.transform.position;
			player.transform.rotation = Pos5.transform.rotation;
			changePosition = false;
		}
		if(LevelsControllerRace.LevelNo == 7 && changePosition == true){

			levels [6].SetActive (true);
			player.transform.position = Pos6.transform.position;
			player.transform.rotation = Pos6.transform.rotation;
			changePosition = false;
		}
		if(LevelsControllerRace.LevelNo == 8 && changePosition == true){
			levels [7].SetActive (true);
			player.transform.position = Pos7.transform.position;
			player.transform.rotation = Pos7.transform.rotation;
			changePosition = false;
		}
    }
}
