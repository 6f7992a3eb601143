/*
 * Receives the result of a Facebook share from Java. It logs the post id on success, a notice on
 * cancel, or the error text on failure.
 */
using UnityEngine;

namespace SydaTec
{
public class FacebookShareObserver : AndroidJavaProxy
{
	public FacebookShareObserver() : base("in.co.cc.nsdk.network.observers.FacebookShareObserver")
	{
		Debug.Log("FacebookShareObserver constructor");
	}

	public void onSuccess(string postId)
	{
		Debug.Log("share success post id:" + postId);
	}

	public void onCancel()
	{
		Debug.Log("share cancel");
	}

	public void onError(string error)
	{
		Debug.Log("share error:" + error);
	}
}
}
