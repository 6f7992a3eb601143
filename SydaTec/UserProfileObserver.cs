/*
 * Handles the Java user-fetched callback. It only writes the success flag and error text to the
 * log.
 */
using UnityEngine;

namespace SydaTec
{
	public  class UserProfileObserver : AndroidJavaProxy
	{
		public UserProfileObserver():base("in.co.cc.nsdk.network.observers.UserProfileObserver")
		{
			Debug.Log ("UserProfileObserver");
		}
		
		public void onUserFetched (bool success, string error) 
		{
			Debug.Log ("onUserFetched callback Called "+success +"error:"+error );
		}
	}
}
