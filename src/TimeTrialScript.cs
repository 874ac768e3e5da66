using UnityEngine;

public class TimeTrialScript : MonoBehaviour
{
    /// <summary>
    /// Static, so LevelCompleted can set it when the truck reaches the finish and MainUI can clear
    /// it in the menu.
    /// </summary>
    public static bool playerhasreached;
}
