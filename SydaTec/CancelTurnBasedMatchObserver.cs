/*
 * Proxy for the Java turn-based match cancel observer. The cancel result and response text are
 * written to the log, and nothing else happens.
 */
using UnityEngine;

namespace SydaTec
{
public class CancelTurnBasedMatchObserver : AndroidJavaProxy
{
	public CancelTurnBasedMatchObserver() : base("in.co.cc.nsdk.network.observers.CancelTurnBasedMatchObserver")
	{
		Debug.Log("CancelTurnBasedMatchObserver constructor");
	}

	public void onMatchCanceled(bool success, string response)
	{
		Debug.Log("onMatchCanceled success:" + success + " response:" + response);
	}
}
}
