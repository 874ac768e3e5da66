/*
 * Steps through a set of four camera objects on each button press, with the integer stored under
 * the PlayerPrefs key "T" choosing the set: 3 selects cams, 1 camsT1, 2 camsT2, 4 camsT3 and 5
 * camsNT2. The static flag holds the index of the active camera and is reset to 0 when an instance
 * starts. buttonPress hides the element at flag, shows the next one and advances flag, wrapping
 * from 3 back to 0. Any other T value, including the 0 that GetInt returns for a missing key,
 * leaves every camera as it is.
 */
using UnityEngine;

public class CameraChanger : MonoBehaviour
{
    /// <summary>
    /// Each array needs at least four elements, indexes 0 to 3. Element 0 should be the only active
    /// one when the scene starts, because flag starts at 0 and each step turns off only the element
    /// at flag.
    /// </summary>
    public GameObject[] cams;
    public GameObject[] camsT1;
    public GameObject[] camsT2;
    public GameObject[] camsT3;
    public GameObject[] camsNT2;

    /// <summary>
    /// Static, so one counter serves every instance and all five arrays, and the index it holds
    /// applies to whichever array T selects. A value outside 0 to 3 matches no branch, so presses
    /// would then change nothing.
    /// </summary>
    public static int flag = 0;

    // Use this for initialization
    void Start()
    {
        // Every instance resets the shared counter here, which matches camera 0 being the active
        // one at scene start.
        flag = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void buttonPress()
    {
        // The T checks below are separate ifs rather than an else-if chain. T is not changed
        // inside this method, so at most one block runs per press.
        if (PlayerPrefs.GetInt("T") == 3)
        {
            print("333");
            {
                // Worked step: with flag at 1, a press turns off element 1, turns on element 2 and
                // sets flag to 2.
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
                    // Wrap-around: the fourth camera hands back to the first and the counter
                    // returns to 0, so a fifth press repeats the first step.
                    cams[3].gameObject.SetActive(false);
                    cams[0].gameObject.SetActive(true);
                    flag = 0;
                }
            }
        }

        //Below code is for T1

        if (PlayerPrefs.GetInt("T") == 1)
        {
            print("1111");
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
        }

        // Below code is for T2

        if (PlayerPrefs.GetInt("T") == 2)
        {
            print("222");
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
        }

        //Below code is for Taxi 4

        if (PlayerPrefs.GetInt("T") == 4)
        {
            print("444");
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
        }

        if (PlayerPrefs.GetInt("T") == 5)
        {
            print("444");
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

}
