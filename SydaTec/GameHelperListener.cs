/*
 * Implements a nested Java sign-in listener. Both failure and success only log a fixed message,
 * and the success arguments are not read.
 */
using UnityEngine;

namespace SydaTec
{
public class GameHelperListener : AndroidJavaProxy
{
	public GameHelperListener() : base("in.co.cc.nsdk.social.google.GameHelper$GameHelperListener")
	{
		Debug.Log("GameHelperListener constructor");
	}

	public void onSignInFailed()
	{
		Debug.Log("SignInFailed");
	}

	public void onSignInSucceeded(bool success, AndroidJavaObject gUsers, string error)
	{
		Debug.Log("SignInSucceeded");
	}
}
}
