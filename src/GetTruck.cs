using UnityEngine;

public class GetTruck : MonoBehaviour
{

    /// <summary>
    /// Holds two object references, which are set in the Inspector.
    /// </summary>
    public GameObject player;
    public GameObject player2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
