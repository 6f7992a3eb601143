/*
 * Handles the Java reward-points-updated callback. It only writes the success flag and message
 * text to the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UpdateRewardPointsObserver : AndroidJavaProxy {

		public UpdateRewardPointsObserver():base("in.co.cc.nsdk.network.observers.UpdateRewardPointsObserver")
		{
			Debug.Log ("UpdateRewardPointsObserver");
		}

		public void onRewardPointsUpdated (bool success, string message) 
		{
			Debug.Log ("onRewardPointsUpdated success:" + success + " message name:" + message);
		}
	}
}
