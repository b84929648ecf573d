// Stand-in for the GameAnalytics SDK, with no analytics server: Initialize records that it ran.
namespace GameAnalyticsSDK {

	public static class GameAnalytics {

		public static bool initialized;

		public static void Initialize () {
			initialized = true;
			System.Console.WriteLine ("GameAnalytics: initialized");
		}
	}
}
