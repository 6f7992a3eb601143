/*
 * Handles the Java turn-based match creation result by logging its success flag and response
 * string. The match response object is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class CreateTurnBasedMatchObserver : AndroidJavaProxy
{
	public CreateTurnBasedMatchObserver() : base("in.co.cc.nsdk.network.observers.CreateTurnBasedMatchObserver")
	{
		Debug.Log("CreateTurnBasedMatchObserver constructor");
	}

	public void onMatchCreated(bool success, AndroidJavaObject matchResponse, string response)
	{
		Debug.Log("onMatchCreated success:" + success + " response:" + response);
	}


}
}
