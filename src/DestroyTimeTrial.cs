using UnityEngine;

/// <summary>
/// Empty component, so adding or removing it has no runtime effect.
/// </summary>
public class DestroyTimeTrial : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
