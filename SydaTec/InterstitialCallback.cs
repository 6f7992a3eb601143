/*
 * Receives interstitial ad events from the Java callback interface, turns each Java map argument
 * into a string dictionary and hands it to the matching handler on NSDK.instance. Some events are
 * renamed on the way, such as onClosed going to onAdClosed and onErrorReceived to
 * onAdErrorReceived.
 */
using UnityEngine;

using SydaTec;

namespace SydaTec
{
	public class InterstitialCallback : AndroidJavaProxy
	{
		public static AndroidJavaObject ad = null;

		public InterstitialCallback():base("in.co.cc.nsdk.ad.mediation.InterstitialCallback")
		{
			Debug.Log("InterstitialCallback constructor");
		}
		
		public void onShowAd(AndroidJavaObject map)
		{
			// A null map reaches the handler as an empty dictionary, because
			// getDictionaryFromHashMap returns one.
			NSDK.instance.onShowAd(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdRequestSend(AndroidJavaObject map)
		{
			NSDK.instance.onAdRequestSend(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onClosed(AndroidJavaObject map)
		{
			NSDK.instance.onAdClosed(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdClicked(AndroidJavaObject map)
		{
			NSDK.instance.onAdClicked(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onErrorReceived(AndroidJavaObject map)
		{
			NSDK.instance.onAdErrorReceived(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdLoaded(AndroidJavaObject map)
		{
			NSDK.instance.onAdLoaded(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdOpened(AndroidJavaObject map)
		{
			NSDK.instance.onAdOpened(CSharpUtil.getDictionaryFromHashMap(map));
		}
	}
}
