using UnityEngine;

public class csLightControl : MonoBehaviour
{
    public Light _lihgt;//for light
    private float _time;

    /// <summary>
    /// Example: with Delay 0.5 and Down 1, intensity 1 fades to 0 between 0.5 and 1.5 seconds.
    /// </summary>
    public float Delay = 0.5f;
    public float Down = 1;

    // Update is called once per frame
    void Update()
    {
        // doing time count!
        _time += Time.deltaTime;

        // after the delay, fade the light out
        if(_time > Delay)
        {
            if(_lihgt.intensity > 0)
            {
                _lihgt.intensity -= Time.deltaTime * Down;
            }

            // The last subtraction can overshoot below zero, so it is clamped here.
            if(_lihgt.intensity <= 0)
            {
                _lihgt.intensity = 0;
            }
        }
    }
}
