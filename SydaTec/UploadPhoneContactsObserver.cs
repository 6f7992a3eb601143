/*
 * Handles the Java callback for uploaded phone contacts. It only writes the success flag and
 * message text to the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UploadPhoneContactsObserver : AndroidJavaProxy
	{
		public UploadPhoneContactsObserver():base("in.co.cc.nsdk.network.observers.UploadPhoneContactsObserver")
		{
			Debug.Log ("UploadPhoneContactsObserver constructor");
		}

		public void onPhoneContactsUploaded (bool success, string message) 
		{			
			Debug.Log ("onPhoneContactsUploaded success:" + success + " message:" + message);
		}
	}

}
