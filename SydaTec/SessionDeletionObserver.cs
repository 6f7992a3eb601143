/*
 * Handles the Java session-deleted callback. It only writes the success flag and message text to
 * the log.
 */
using UnityEngine;


namespace SydaTec
{
	public class SessionDeletionObserver : AndroidJavaProxy
	{
		public SessionDeletionObserver ():base("in.co.cc.nsdk.network.observers.SessionDeletionObserver")
		{
			Debug.Log ("onSessionDeleted constructor");
		}
		
		public void onSessionDeleted (bool success, string message) 
		{
			Debug.Log ("onSessionDeleted success:" + success + " message:" + message);
		}
	}
}
