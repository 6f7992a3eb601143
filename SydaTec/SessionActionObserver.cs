/*
 * Handles the Java session-action callback. It only writes the success flag and message text to
 * the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class SessionActionObserver : AndroidJavaProxy
	{
		public SessionActionObserver():base("in.co.cc.nsdk.network.observers.SessionActionObserver")
		{
			Debug.Log ("SessionActionObserver constructor");
		}

		public void onSessionAction (bool success, string message) 
		{
			Debug.Log ("onSessionAction success:" + success + " message:" + message);
		}
	}
}
