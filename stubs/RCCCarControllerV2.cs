// Stand-in for the car-physics package's controller: a plain component with only the fields the
// game's scripts read and set. It drives nothing; a host sets speed.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float speed;
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
}
