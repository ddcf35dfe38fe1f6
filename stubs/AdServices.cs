// Stand-ins for the ad services the game calls (two AdMob interstitial plug-ins and the Unity Ads
// helper): no ad is fetched or shown; each showing is logged and counted.
using UnityEngine;

public class AdmobVNTIS_Interstitial {

	public static int shown;

	public static void _showInterstitialImmediately () {
		shown++;
		Debug.Log("Interstitial ad shown (AdmobVNTIS)");
	}
}

public class AdmobMIRETRA_Interstitial {

	public static int shown;

	public static void _showInterstitialImmediately () {
		shown++;
		Debug.Log("Interstitial ad shown (AdmobMIRETRA)");
	}
}

public class UnityAdsHelper {

	public static int shown;

	public static void ShowAd (string zoneId) {
		shown++;
		Debug.Log("Unity ad shown for zone " + zoneId);
	}
}
