/*
 * Proxy for the Java turn-based match dismiss observer. It logs the success flag and response text
 * and keeps no state.
 */
using UnityEngine;

namespace SydaTec
{
public class DismissTurnBasedMatchObserver : AndroidJavaProxy
{
	public DismissTurnBasedMatchObserver() : base("in.co.cc.nsdk.network.observers.DismissTurnBasedMatchObserver")
	{
		Debug.Log("DismissTurnBasedMatchObserver constructor");
	}


	public void onMatchDismissed(bool success, string response)
	{
		Debug.Log("onMatchDismissed success:" + success + " response:" + response);
	}
}
}
