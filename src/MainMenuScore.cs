using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MainMenuScore : MonoBehaviour {
    /// <summary>
    /// Both texts show the same stored coin balance, so the array needs at least two entries.
    /// </summary>
    public Text[] highscore;

	// Use this for initialization
	void Start ()
    {
        highscore[0].text = string.Empty + PlayerPrefs.GetInt("PlayerScore").ToString("0");
        highscore[1].text = string.Empty + PlayerPrefs.GetInt("PlayerScore").ToString("0");
    }
	
	// Update is called once per frame
	void Update ()
    {
    
	}
}
