/*
 * Receives the Java callback for fetching all achievements. It logs the success flag and message;
 * the achievement models array is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class GetAllAchievementsObserver : AndroidJavaProxy
{
	public GetAllAchievementsObserver() : base("in.co.cc.nsdk.network.observers.GetAllAchievementsObserver")
	{
		Debug.Log("GetAllAchievementsObserver constructor");
	}

	public void onAllAchievementsFetched(bool success, AndroidJavaObject publicAchievementModelsArray, string message)
	{

		Debug.Log("onAllAchievementsFetched success:" + success+" message:"+message);
	}
}
}
