/*
 * Handles a Facebook login result. It sends the user's id to the SDK, runs API initialization
 * again, and credits a one-time login bonus to the saved score.
 */
using UnityEngine;

namespace SydaTec
{
public class FacebookLoginObserver : AndroidJavaProxy
{

	public FacebookLoginObserver() : base("in.co.cc.nsdk.network.observers.FacebookLoginObserver")
	{
		Debug.Log("FacebookLoginObserver constructor");
	}

	public void onUserFetched(AndroidJavaObject fbUser)
	{
		if (fbUser != null)
		{
			string fbemail = fbUser.Get<string> ("email");
			string fbid = fbUser.Get<string> ("id");
			Debug.Log ("===== facebookId " + fbid + " Email " + fbemail);
			SydaTec.NAZARASDK.User.updateFBId(fbid);
			SydaTec.NAZARASDK.Api.apiInit(new InitApiObserver());
			// The bonus is paid only once because FacebookLogin reads 0 until the first successful
			// fetch sets it to 1. For example, a score of 200 with FBLoginValue 1000 becomes 1200.
			if (PlayerPrefs.GetInt ("FacebookLogin") == 0)
			{
				PlayerPrefs.SetInt ("PlayerScore", PlayerPrefs.GetInt ("PlayerScore") + PlayerPrefs.GetInt ("FBLoginValue"));
				PlayerPrefs.SetInt ("FBbonus", 1);
			}
			PlayerPrefs.SetInt ("FacebookLogin", 1);
		}
		else
		{
			Debug.Log("fbUser is null");
		}
	}
}
}
