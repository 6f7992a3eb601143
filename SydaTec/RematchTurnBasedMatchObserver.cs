/*
 * Logs the success flag and response text when the Java SDK reports a rematch. The match object
 * passed in is not read.
 */
using UnityEngine;

namespace SydaTec
{
	public class RematchTurnBasedMatchObserver : AndroidJavaProxy
	{
		public RematchTurnBasedMatchObserver():base("in.co.cc.nsdk.network.observers.RematchTurnBasedMatchObserver")
		{
			Debug.Log ("RematchTurnBasedMatchObserver constructor");
		}
		
		public void onRematch (bool success, AndroidJavaObject rematchTurnBasedMatch, string response) {
			
			Debug.Log ("onRematch success:" + success +" response:" + response);
		}
	}
}
