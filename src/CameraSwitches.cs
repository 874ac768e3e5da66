/*
 * Rotates the active camera among four objects each time buttonPress is called, with the
 * PlayerPrefs integer "T" choosing among five arrays (3 cams, 1 camsT1, 2 camsT2, 4 camsT3, 5
 * camsNT2). The static flag records which index is active. A press deactivates that element,
 * activates the next one and advances flag modulo four. Unlike CameraChanger, the type checks form
 * a single else-if chain, and this flag is a separate static field from CameraChanger.flag.
 */
using UnityEngine;

public class CameraSwitches : MonoBehaviour
{
    /// <summary>
    /// Each array needs four or more elements. Index 0 should be the only active one at scene
    /// start, because flag begins at 0.
    /// </summary>
    public GameObject[] cams;
    public GameObject[] camsT1;
    public GameObject[] camsT2;
    public GameObject[] camsT3;
    public GameObject[] camsNT2;

    /// <summary>
    /// Shared by every CameraSwitches instance, and Start on any instance resets it. It counts
    /// positions 0 to 3 no matter which array is in use.
    /// </summary>
    public static int flag = 0;

    // Use this for initialization
    void Start()
    {
        flag = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// An unknown T, or the 0 returned for a missing key, falls through every branch and nothing
    /// changes.
    /// </summary>
    public void buttonPress()
    {
        if (PlayerPrefs.GetInt("T") == 3)
        {
            // Example: flag 0 hides cams[0], shows cams[1] and sets flag to 1. The next press
            // continues from index 1.
            if (flag == 0)
            {
                cams[0].gameObject.SetActive(false);
                cams[1].gameObject.SetActive(true);
                flag = 1;

            }
            else if (flag == 1)
            {
                cams[1].gameObject.SetActive(false);
                cams[2].gameObject.SetActive(true);
                flag = 2;
            }
            else if (flag == 2)
            {
                cams[2].gameObject.SetActive(false);
                cams[3].gameObject.SetActive(true);
                flag = 3;
            }
            else if (flag == 3)
            {
                // Index 3 wraps back to 0, so every fourth press returns to the starting camera.
                cams[3].gameObject.SetActive(false);
                cams[0].gameObject.SetActive(true);
                flag = 0;
            }
        }
        else if (PlayerPrefs.GetInt("T") == 1)
        {
            if (flag == 0)
            {
                camsT1[0].gameObject.SetActive(false);
                camsT1[1].gameObject.SetActive(true);
                flag = 1;

            }
            else if (flag == 1)
            {
                camsT1[1].gameObject.SetActive(false);
                camsT1[2].gameObject.SetActive(true);
                flag = 2;
            }
            else if (flag == 2)
            {
                camsT1[2].gameObject.SetActive(false);
                camsT1[3].gameObject.SetActive(true);
                flag = 3;
            }
            else if (flag == 3)
            {
                camsT1[3].gameObject.SetActive(false);
                camsT1[0].gameObject.SetActive(true);
                flag = 0;
            }
        }
        //Below code is for T2
        else if (PlayerPrefs.GetInt("T") == 2)
        {
            if (flag == 0)
            {
                camsT2[0].gameObject.SetActive(false);
                camsT2[1].gameObject.SetActive(true);
                flag = 1;

            }
            else if (flag == 1)
            {
                camsT2[1].gameObject.SetActive(false);
                camsT2[2].gameObject.SetActive(true);
                flag = 2;
            }
            else if (flag == 2)
            {
                camsT2[2].gameObject.SetActive(false);
                camsT2[3].gameObject.SetActive(true);
                flag = 3;
            }
            else if (flag == 3)
            {
                camsT2[3].gameObject.SetActive(false);
                camsT2[0].gameObject.SetActive(true);
                flag = 0;
            }
        }
        //Below code is for taxi 4
        else if (PlayerPrefs.GetInt("T") == 4)
        {
            if (flag == 0)
            {
                camsT3[0].gameObject.SetActive(false);
                camsT3[1].gameObject.SetActive(true);
                flag = 1;

            }
            else if (flag == 1)
            {
                camsT3[1].gameObject.SetActive(false);
                camsT3[2].gameObject.SetActive(true);
                flag = 2;
            }
            else if (flag == 2)
            {
                camsT3[2].gameObject.SetActive(false);
                camsT3[3].gameObject.SetActive(true);
                flag = 3;
            }
            else if (flag == 3)
            {
                camsT3[3].gameObject.SetActive(false);
                camsT3[0].gameObject.SetActive(true);
                flag = 0;
            }
        }
        else if (PlayerPrefs.GetInt("T") == 5)
        {
            if (flag == 0)
            {
                camsNT2[0].gameObject.SetActive(false);
                camsNT2[1].gameObject.SetActive(true);
                flag = 1;

            }
            else if (flag == 1)
            {
                camsNT2[1].gameObject.SetActive(false);
                camsNT2[2].gameObject.SetActive(true);
                flag = 2;
            }
            else if (flag == 2)
            {
                camsNT2[2].gameObject.SetActive(false);
                camsNT2[3].gameObject.SetActive(true);
                flag = 3;
            }
            else if (flag == 3)
            {
                camsNT2[3].gameObject.SetActive(false);
                camsNT2[0].gameObject.SetActive(true);
                flag = 0;
            }
        }
    }
}
