// Plain stand-in for the AdMob plugin (an ad service, not rebuilt): records calls, shows no ads.
using System.Collections.Generic;

public static class AdMobUnityPlugin {
	public static List<string> calls = new List<string>();
	public static void StartAds() { calls.Add("StartAds"); }
	public static void ShowAds() { calls.Add("ShowAds"); }
	public static void HideAds() { calls.Add("HideAds"); }
	public static void StartInterstitial(string id) { calls.Add("StartInterstitial " + id); }
	public static void SetPosition(string x, string y) { calls.Add("SetPosition " + x + " " + y); }
	public static void SetBanner(string size) { calls.Add("SetBanner " + size); }
}
