/*
 * Handles the Java joined-session callback. It only writes the success flag and message text to
 * the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class SessionJoinObserver : AndroidJavaProxy
	{
		public SessionJoinObserver():base("in.co.cc.nsdk.network.observers.SessionJoinObserver")
		{
			Debug.Log ("SessionJoinObserver constructor");
		}
		
		public void onJoinedSession (bool success, string message) 
		{      
			Debug.Log ("onJoinedSession success:" + success + " message:" + message);
		}
	}
}
