/*
 * Java friend-profile observer. It logs the success flag and message of each profile fetch and
 * keeps nothing.
 */
using UnityEngine;

namespace SydaTec
{
public class GetFriendProfileObserver : AndroidJavaProxy
{
	public GetFriendProfileObserver() : base("in.co.cc.nsdk.network.observers.GetFriendProfileObserver")
	{
		Debug.Log("GetFriendProfileObserver constructor");
	}

	public void onFriendsProfileFetched(bool success, string message)
	{
		Debug.Log("onFriendsProfileFetched success:" + success + " message:" + message);
	}
}
}
