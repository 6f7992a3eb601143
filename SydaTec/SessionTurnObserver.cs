/*
 * Handles the Java turn-switch callback. It only writes the success flag and message text to the
 * log.
 */
using UnityEngine;

namespace SydaTec
{
	public class SessionTurnObserver : AndroidJavaProxy
	{
		public SessionTurnObserver():base("in.co.cc.nsdk.network.observers.SessionTurnObserver")
		{
			Debug.Log ("SessionTurnObserver constructor");
		}

		public void onSwitchedTurns (bool success, string message) {
			Debug.Log ("SessionTurnObserver success:" + success + " message:" + message);
		}
	}
}
