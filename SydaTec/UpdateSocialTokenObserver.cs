/*
 * Handles the Java social-token update callback. It only writes the success flag and error text to
 * the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UpdateSocialTokenObserver : AndroidJavaProxy
	{
		public UpdateSocialTokenObserver():base("in.co.cc.nsdk.network.observers.UpdateSocialTokenObserver")
		{
			Debug.Log ("UpdateSocialTokenObserver");
		}

		public void onUpdateSocialToken (bool success, string error) 
		{
			Debug.Log ("onUpdateSocialToken success:" + success + " error:" + error);
		}
	}
}
