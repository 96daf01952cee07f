// Stand-in for the mobile ad SDK (outside code, an ad service): it writes each request to the log
// and reaches no network.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class AdController
	{
		public const string TYPE_DISPLAY = "display";

		public static void initAdWithSectionId(string sectionId, string type) => Debug.Log($"ad: section {sectionId}, type {type}");
		public static void loadAdToCache() => Debug.Log("ad: load to cache");
		public static void loadAd() => Debug.Log("ad: load");
	}
}
