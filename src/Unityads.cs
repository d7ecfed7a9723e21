using UnityEngine;
using UnityEngine.Advertisements;
public class unityads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}
	
	// Update is called once per frame
	void Update () {
	// The ad loads after initialising; show it once, on the first frame it is ready.
	if (!shown && Advertisement.IsReady())
    {
        // Show an ad.
        shown = true;
        Advertisement.Show();
    }
		 
		
	}

	bool shown;
}
