/*
 * Receives ad lifecycle callbacks from the Java ad interface and stores the ad object from the
 * latest callback in a static field, which isAdsReady later queries. IsAdmCompleted starts true
 * and is set back to true whenever an ad closes.
 */
using UnityEngine;

namespace SydaTec
{
	public class AdCallback : AndroidJavaProxy
	{
		/// <summary>
		/// Null until the first callback arrives, so isAdsReady returns false before any ad event.
		/// </summary>
		public static AndroidJavaObject adCall = null;
		public static bool IsAdmCompleted = true;
		public AdCallback():base("in.co.cc.nsdk.ad.AdCallback")
		{
			Debug.Log("AdCallback constructor");
		}
		
		public void onAdLoaded(AndroidJavaObject ad,AndroidJavaObject map)
		{
			adCall = ad;
			Debug.Log("AdCallback onAdLoaded");
		}
		
		public void onAdClicked(AndroidJavaObject ad,AndroidJavaObject map)
		{
			adCall = ad;
			Debug.Log("AdCallback onAdClicked");
		}
		
		public void onNoAd(AndroidJavaObject ad,AndroidJavaObject map)
		{
			adCall = ad;
			Debug.Log("AdCallback onNoAd");
		}
		
		public void onError(AndroidJavaObject ad,AndroidJavaObject map)
		{
			adCall = ad;
			Debug.Log("AdCallback onError " + (map == null ? "null" : map.Call<string>("getMessage")));
		}
		
		public void onAdCreated(AndroidJavaObject ad)
		{
			adCall = ad;
			Debug.Log("AdCallback onAdCreated");
		}
		
		public void onAdClosed(AndroidJavaObject ad)
		{
			adCall = ad;
			IsAdmCompleted = true;
			Debug.Log("AdCallback onAdClosed");
		}
		
		public static bool isAdsReady(){
			if(adCall == null)
			{
				return false;
			}
			Debug.Log("===== interstitial isAdsReady " + adCall.Call<bool>("isAdReady"));
			return adCall.Call<bool>("isAdReady");
		}
	}
}
