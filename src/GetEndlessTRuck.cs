/*
 * Each frame activates Trucks[T-1] for a PlayerPrefs T from 1 to 5, and repeating SetActive(true)
 * on an active object has no further effect. When T is 5, Trucks must hold at least five entries.
 */
using UnityEngine;

public class GetEndlessTRuck : MonoBehaviour
{
    public GameObject[] Trucks;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("T") == 1)
        {
            Trucks[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("T") == 2)
        {
            Trucks[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("T") == 3)
        {
            Trucks[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("T") == 4)
        {
            Trucks[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("T") == 5)
        {
            Trucks[4].SetActive(true);
        }
    }
}
