/*
 * Unity-side proxy for the Java achievement-reveal observer. When Java reports a reveal, it logs
 * the success flag and response text and keeps nothing.
 */
using UnityEngine;

namespace SydaTec
{
public class AchievementRevealObserver : AndroidJavaProxy
{
	public AchievementRevealObserver() : base("in.co.cc.nsdk.network.observers.achievemnts.AchievementRevealObserver")
	{
		Debug.Log ("AchievementRevealObserver constructor");
	}

	public void onAchievementRevealed(bool success, AndroidJavaObject a, string response)
	{
		Debug.Log ("onAchievementRevealed" + " success:" + success + " response:" + response);
	}
}
}
