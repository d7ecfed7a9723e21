using UnityEngine;
using UnityEngine.Advertisements;
public class unityads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Ready is checked immediately after initialising, so the ad shows only if already available
	// on this first frame.
	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	if (Advertisement.IsReady())
    {
        // Show an ad.
        Advertisement.Show();
    }
	}
	
	// Update is called once per frame
	void Update () {
	
		 
		
	}
}
