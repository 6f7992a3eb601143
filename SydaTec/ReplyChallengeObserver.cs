/*
 * Logs the success flag and message when a challenge reply completes. The reply details object
 * from Java is not read.
 */
using UnityEngine;

namespace SydaTec
{
	public class ReplyChallengeObserver : AndroidJavaProxy
	{
		public ReplyChallengeObserver():base("in.co.cc.nsdk.network.observers.challenge.ReplyChallengeObserver")
		{
			Debug.Log ("ReplyChallengeObserver constructor");
		}

		public void onRepliedToChallenge (bool success, AndroidJavaObject detailsChallengeReply, string message) {
			Debug.Log ("onRepliedToChallenge success:" + success + " message:" + message);
		}
	}
}
