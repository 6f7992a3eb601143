/*
 * Handles the Java turn-based match finish result by logging its success flag and response string.
 * The match response object is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class FinishTurnBasedMatchObserver : AndroidJavaProxy
{
	public FinishTurnBasedMatchObserver() : base("in.co.cc.nsdk.network.observers.FinishTurnBasedMatchObserver")
	{
		Debug.Log("FinishTurnBasedMatchObserver constructor");
	}

	public void onMatchFinished(bool success, AndroidJavaObject turnBasedMatchResponse, string response)
	{
		Debug.Log("onMatchFinished success:" + success + " response:" + response);
	}
}
}
