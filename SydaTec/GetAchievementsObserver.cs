/*
 * Proxy for the Java achievements-fetch observer. Each fetch result is only logged as a success
 * flag and response text.
 */
using UnityEngine;

namespace SydaTec
{
public class GetAchievementsObserver : AndroidJavaProxy
{

	public GetAchievementsObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.GetAchievementsObserver")
	{
		Debug.Log("GetAchievementsObserver constructor");
	}



	public void onAchievementsFetched(bool success, string response)
	{
		Debug.Log("onAchievementsFetched success:" + success + " response:" + response);
	}
}
}
