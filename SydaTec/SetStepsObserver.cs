/*
 * Logs the success flag and response when achievement steps are set. The achievement object from
 * Java is not read.
 */
using UnityEngine;

namespace SydaTec
{
	public class SetStepsObserver : AndroidJavaProxy
	{
		public SetStepsObserver():base("in.co.cc.nsdk.network.observers.achievemnts.SetStepsObserver")
		{
			Debug.Log ("SetStepsObserver constructor");
		}

		public void onStepsSet (bool success, AndroidJavaObject googleAchievement, string response) {
			Debug.Log ("onStepsSet success:" + success + " response:" + response);
		}
	}
}
