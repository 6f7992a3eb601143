/*
 * Proxy for the Java app-wide achievements observer. It has the same callback name and signature
 * as the user variant, but binds to a different Java interface, and it only logs.
 */
using UnityEngine;

namespace SydaTec
{
public class GetGoogleAllAchievementsObserver : AndroidJavaProxy
{
	public GetGoogleAllAchievementsObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.GetGoogleAllAchievementsObserver")
	{
		Debug.Log("GetGoogleAllAchievementsObserver constructor");
	}

	public void onAchievementsFetched(bool success, AndroidJavaObject googleAppAchievement, string response)
	{
		Debug.Log("onAchievementsFetched success:" + success + " response:" + response);
	}
}
}
