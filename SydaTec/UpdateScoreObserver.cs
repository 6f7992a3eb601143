/*
 * Handles the Java score-updated callback. It only writes the success flag and message text to the
 * log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UpdateScoreObserver : AndroidJavaProxy
	{
		public UpdateScoreObserver():base("in.co.cc.nsdk.network.observers.UpdateScoreObserver")
		{
			Debug.Log ("UpdateScoreObserver constructor");
		}

		public void onScoreUpdated (bool success, string message) {
			Debug.Log ("UpdateScoreObserver success:" + success + " message:" + message);
		}
	}
}
