/*
 * Handles the Java user-profile update callback. It only writes the success flag and message text
 * to the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UpdateUserProfileObserver : AndroidJavaProxy
	{
		public UpdateUserProfileObserver():base("in.co.cc.nsdk.network.observers.UpdateUserProfileObserver")
		{
			Debug.Log ("UpdateUserProfileObserver constructor");
		}

		public void onUserUpdated (bool success, string message) 
		{
			Debug.Log ("onUserUpdated success:" + success + " message:" + message);
		}
	}
}
