using UnityEngine;
using System.Collections;

public class MoveToMainMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(LoadingToMainMenu());
    }

    // Update is called once per frame
    void Update()
    {

    }


    IEnumerator LoadingToMainMenu()
    {
        // The StartApp ad is shown only when ADSUNLOCK is not 1. Scene index 1 always loads after
        // 10 seconds.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            StartApp.StartAppWrapper.showAd();
        }
        yield return new WaitForSeconds(10f);
        Application.LoadLevel(1);
    }

}
