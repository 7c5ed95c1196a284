// Stand-in for the StartApp ad SDK: no ads are served; each call writes one line, and the back button is never taken.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { TOP }

		public static void init () { Debug.Log ("StartApp init"); }
		public static void loadAd () { Debug.Log ("StartApp loadAd"); }
		public static void showAd () { Debug.Log ("StartApp showAd"); }

		public static void addBanner (BannerType type, BannerPosition position)
		{
			Debug.Log ("StartApp addBanner " + type + " " + position);
		}

		public static bool onBackPressed (string gameObjectName)
		{
			Debug.Log ("StartApp onBackPressed " + gameObjectName);
			return false;
		}
	}
}
