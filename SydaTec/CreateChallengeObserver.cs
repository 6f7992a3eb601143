/*
 * Java challenge-creation observer. On callback it logs the success flag and message; the
 * challenge details object is received but not read.
 */
using UnityEngine;

namespace SydaTec
{
public class CreateChallengeObserver : AndroidJavaProxy
{
	public CreateChallengeObserver() : base("in.co.cc.nsdk.network.observers.challenge.CreateChallengeObserver")
	{
		Debug.Log("CreateChallengeObserver constructor");
	}

	public void onChallengeCreated(bool success, AndroidJavaObject detailsChallenge, string message)
	{
		Debug.Log("onChallengeCreated success:" + success + " message:" + message);
	}
}
}
