/*
 * Keeps one GameManager alive across scene loads, stops the screen from sleeping and sets default
 * PlayerPrefs values only when their keys are missing. The static fields carry level, taxi and
 * environment choices between scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{


    public static int LevelNumberToPlay;
    public static bool FromNextLevel;


    public static int CurrentTaxi = 1;
    public static string Envirnment = "Shiny";

    private static GameManager instance;


    public static GameManager Instance
    {
        get
        {
			if (instance == null)
			{
				// AddComponent runs Awake at once, and Awake stores the new component in instance
				// before this assignment repeats it.
				instance = new GameObject("GameManager").AddComponent<GameManager> ();
				}
            return instance;
        }
    }
  
    void Awake()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if (instance)
        {
            // A second copy removes itself. The PlayerPrefs checks below still run, but they find
            // the keys already set.
            DestroyImmediate(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
		
        if (!PlayerPrefs.HasKey("Levels"))
        {
            PlayerPrefs.SetInt("Levels", 1);
        }

        if (!PlayerPrefs.HasKey("TotalDollers"))
        {
            PlayerPrefs.SetInt("TotalDollers", 100);
        }

        if (!PlayerPrefs.HasKey("Taxi2BuyOrNot"))
        {
            PlayerPrefs.SetString("Taxi2BuyOrNot", "No");
        }

        if (!PlayerPrefs.HasKey("Taxi4BuyOrNot"))
        {
            PlayerPrefs.SetString("Taxi4BuyOrNot", "No");
        }

        if (!PlayerPrefs.HasKey("Sound"))
        {
            
            PlayerPrefs.SetString("Sound", "On");
        }
    }
}
