/*
 * Handles the Java turn-based match decline result by logging its success flag and response
 * string. The match response object is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class DeclineTurnBasedMatchObserver : AndroidJavaProxy
{
	public DeclineTurnBasedMatchObserver() : base("in.co.cc.nsdk.network.observers.DeclineTurnBasedMatchObserver")
	{
		Debug.Log("DeclineTurnBasedMatchObserver constructor");
	}

	public void onMatchDeclined(bool success, AndroidJavaObject turnBasedMatchResponse, string response)
	{
		Debug.Log("onMatchDeclined success:" + success + " response:" + response);
	}
}
}
