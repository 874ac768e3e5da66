/*
 * Cycles the steering input of every vehicle in player through three modes, one step per button
 * press. A private counter tracks the mode, and Start sets it to 0.
 */
using UnityEngine;

public class ControlsOption : MonoBehaviour
{

    private int truckContrlSwitch;

    public GameObject[] player;

    // Use this for initialization
    void Start()
    {
        truckContrlSwitch = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Press order from a fresh start: the first press turns off both accelerometer and
    /// steering-wheel steering, and the second enables the wheel. The third enables the
    /// accelerometer and resets the counter, so the fourth press repeats the first.
    /// </summary>
    public void onButtonPress()
    {
        if (truckContrlSwitch == 0)
        {
            for (int x = 0; x < player.Length; x++)
            {
                // Each entry in player must carry an RCCCarControllerV2 component.
                player[x].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                player[x].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;

            }
            truckContrlSwitch = truckContrlSwitch + 1;
        }
        else if (truckContrlSwitch == 1)
        {
            for (int x = 0; x < player.Length; x++)
            {
                player[x].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
                player[x].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;

            }
            truckContrlSwitch = truckContrlSwitch + 1;
        }
        else
        {
            for (int x = 0; x < player.Length; x++)
            {
                player[x].GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
                player[x].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;

            }
            truckContrlSwitch = 0;
        }
    }
}
