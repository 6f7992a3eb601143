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
		}
		else
		{
			Debug.Log("fbUser is null");
		}
	}
}
}
