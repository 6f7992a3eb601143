/*
 * Receives the Java callback listing all challenges. It logs the success flag and message; the
 * challenge list object is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class GetAllChallengesObserver : AndroidJavaProxy
{
	public GetAllChallengesObserver() : base("in.co.cc.nsdk.network.observers.challenge.GetAllChallengesObserver")
	{
		Debug.Log("GetAllChallengesObserver constructor");
	}

	public void onChallengesFetched(bool success, AndroidJavaObject allChallengesArrayList, string message)
	{

		Debug.Log("onChallengesFetched success:" + success+" message:"+message);
	}
}
}
