using UnityEngine;
using UnityEngine.UI;

public class GetSpeedDigital : MonoBehaviour
{
    // Use this for initialization
     public static float Carspeed = 0;
    public static float Brake;
    public Text speed;
    void Start()
    {
        Carspeed = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // Reads speed from RCCCarControllerV2 on this object, caps it at 300, and shows it
        // rounded, so 87.6 shows "88".
        Carspeed = gameObject.GetComponent<RCCCarControllerV2>().speed * 1;

        if (Carspeed > 300)
        {
            Carspeed = 300;
        }
        speed.text = string.Empty + Carspeed.ToString("0");

    }
}
