/*
 * Logs the success flag and response when session scores are fetched. The score list object from
 * Java is not read.
 */
using UnityEngine;


namespace SydaTec
{
	public class SessionScoreObserver : AndroidJavaProxy
	{
		public SessionScoreObserver():base("in.co.cc.nsdk.network.observers.SessionScoreObserver")
		{
			Debug.Log ("SessionScoreObserver constructor");
		}

		public void onSessionScoreFetched (bool success, AndroidJavaObject sessionScoresArrayList, string response){
			Debug.Log ("onSessionScoreFetched success:" + success + "response:" + response);
		}
	}
}
