/*
 * At scene start, turns on one environment object and sets its skybox from the PlayerPrefs value
 * Environments: 1 is forest, 2 desert, and 3 snow with Fence hidden. Any other value, including 0
 * for a missing key, leaves the scene and skybox unchanged.
 */
using UnityEngine;

public class GetEnvironment : MonoBehaviour
{

    public GameObject[] Environments;
    public GameObject Fence;
    public Material skyboxSnow;
    public Material skyboxForest;
    public Material skyboxDesert;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Environments") == 1)
        {
            Environments[0].SetActive(true);
            RenderSettings.skybox = skyboxForest;
        }
        else if (PlayerPrefs.GetInt("Environments") == 2)
        {
            Environments[1].SetActive(true);
            RenderSettings.skybox = skyboxDesert;
        }
        else if (PlayerPrefs.GetInt("Environments") == 3)
        {
            Environments[2].SetActive(true);
            Fence.SetActive(false);
            RenderSettings.skybox = skyboxSnow;

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
