/*
 * Shows AdMob ads at startup (banner at bottom-left, medium-rectangle size, plus an interstitial)
 * unless the saved "admob" preference equals 1, which hides them.
 */
using UnityEngine;
 
	public class ADmob : MonoBehaviour
	{
		int admob;
		string TestDeviceID = "TEST_DEVICE_ID";
		
		string currenty = "bottom";
		string currentx = "left";
		
		void Start()
		{
		// GetInt returns 0 for a missing key, so ads show until 1 is saved.
		admob = PlayerPrefs.GetInt("admob");
		
		if(admob != 1){
		AdMobUnityPlugin.StartAds();
        AdMobUnityPlugin.ShowAds();
        AdMobUnityPlugin.StartInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
		AdMobUnityPlugin.SetPosition(currentx,currenty);
		AdMobUnityPlugin.SetBanner("IAB_MRECT");

		} else {
		AdMobUnityPlugin.HideAds();
		}
		}
		
		void Update()
		{
		}
	}
