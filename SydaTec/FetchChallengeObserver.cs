/*
 * Java challenge-fetch observer. It logs the success flag and message of each fetch and stores
 * nothing.
 */
using UnityEngine;

namespace SydaTec
{
public class FetchChallengeObserver : AndroidJavaProxy
{
	public FetchChallengeObserver() : base("in.co.cc.nsdk.network.observers.challenge.FetchChallengeObserver")
	{
		Debug.Log("FetchChallengeObserver constructor");
	}

	public void onChallengesFetched(bool success, string message)
	{
		
		Debug.Log("onChallengesFetched success:" + success + " message:" + message);
	}
}
}
