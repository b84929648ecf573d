// Stand-in for Unity Ads, with no ad service: Show counts the ads shown.
namespace UnityEngine.Advertisements {

	public static class Advertisement {

		public static int shown;

		public static void Show () {
			shown++;
			System.Console.WriteLine ("Advertisement: ad shown");
		}
	}
}
