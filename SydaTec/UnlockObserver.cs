/*
 * Handles the Java achievement-unlocked callback. It logs the success flag and response and does
 * not read the object argument.
 */
using UnityEngine;

namespace SydaTec
{
	public class UnlockObserver : AndroidJavaProxy
	{
		public UnlockObserver():base("in.co.cc.nsdk.network.observers.achievemnts.UnlockObserver")
		{
		   Debug.Log ("UnlockObserver constructor");
		}

		public void onUnlocked (bool success, AndroidJavaObject a, string response) {
			Debug.Log ("onUnlocked success:" + success + " response:" + response);
		}
	}
}
