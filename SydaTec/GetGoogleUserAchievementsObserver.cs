/*
 * Proxy for the Java per-user achievements observer. It has the same callback name and signature
 * as the app-wide variant, but binds to a different Java interface, and it only logs.
 */
using UnityEngine;

namespace SydaTec
{
public class GetGoogleUserAchievementsObserver : AndroidJavaProxy
{
	public GetGoogleUserAchievementsObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.GetGoogleUserAchievementsObserver")
	{
		Debug.Log("GetGoogleUserAchievementsObserver constructor");
	}

	public void onAchievementsFetched(bool success, AndroidJavaObject googleAppAchievement, string response)
	{
		Debug.Log("onAchievementsFetched success:" + success + " response:" + response);
	}
}
}
