/*
 * Handles the Java app-updated callback. It only writes the success flag and message text to the
 * log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UpdateAppObserver : AndroidJavaProxy
	{
		public UpdateAppObserver():base("in.co.cc.nsdk.network.observers.UpdateAppObserver")
		{
			Debug.Log ("UpdateAppObserver constructor");
		}

		public void onAppUpdated (bool success, string message) {
			Debug.Log ("onAppUpdated success:" + success + " message:" + message);
		}
	}
}
