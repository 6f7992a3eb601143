/*
 * Handles the Java session-created callback. It only writes the success flag and message text to
 * the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class SessionCreationObserver : AndroidJavaProxy
	{
		public SessionCreationObserver():base("in.co.cc.nsdk.network.observers.SessionCreationObserver")
		{
			Debug.Log ("SessionCreationObserver constructor");
		}
		
		public void onSessionCreated (bool success, string message) 
		{
			Debug.Log ("onSessionCreated success:" + success + " message:" + message);
		}
	}
}
