// Stand-in for Unity Ads: nothing is served or paid; where an ad or a banner would show, it prints one line saying so.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static string gameId;
		public static void Initialize (string gameId) { Advertisement.gameId = gameId; }
		public static bool IsReady () { return gameId != null; }
		public static void Show () { Console.WriteLine("Showing an ad for game " + gameId); }

		public static class Banner {
			public static void Show (string placementId) { Console.WriteLine("Showing the banner at placement " + placementId); }
		}
	}
}
