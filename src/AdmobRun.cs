using UnityEngine;
using admob;

public class AdmobRun : MonoBehaviour
{
    public bool once;
    // Use this for initialization
    void Start()
    {
        // The interstitial shows on the first frame only, once per instance.
        once = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(once)
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
            once = false;
        }

    }
}
