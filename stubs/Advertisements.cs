// Stand-in for Unity Ads: nothing is served or paid; the ad loads after Initialize and is ready from the next frame;
// where an ad or a banner would show, it prints one line saying so.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static string gameId;
		static int initializedFrame;
		public static void Initialize (string gameId) { Advertisement.gameId = gameId; initializedFrame = Time.frameCount; }
		public static bool IsReady () { return gameId != null && Time.frameCount > initializedFrame; }
		public static void Show () { Console.WriteLine("Showing an ad for game " + gameId); }

		public static class Banner {
			public static void Show (string placementId) { Console.WriteLine("Showing the banner at placement " + placementId); }
		}
	}
}
