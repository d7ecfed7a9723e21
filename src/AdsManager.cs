using UnityEngine.Advertisements;

/// <summary>
/// Shows the Unity Ads banner.
/// </summary>
public static class AdsManager {

	public static void ShowBanner () {
		Advertisement.Banner.Show("banner");
	}
}
