/*
 * Logs the success flag and response when turn-based matches are synced. The match response object
 * is not read.
 */
using UnityEngine;

namespace SydaTec
{
	public class SyncTurnBasedMatchObserver : AndroidJavaProxy
	{
		public SyncTurnBasedMatchObserver():base("in.co.cc.nsdk.network.observers.SyncTurnBasedMatchObserver")
		{
			Debug.Log ("SyncTurnBasedMatchObserver constructor");
		}

		public void onMatchesSynced (bool success, AndroidJavaObject matchResponse, string response) {
			Debug.Log ("onMatchesSynced success:" + success + " response:" + response);
		}
	}
}
