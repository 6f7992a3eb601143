/*
 * Unity-side observer for the Java app-delete request. It logs the success flag and message
 * returned by the SDK.
 */
using UnityEngine;

namespace SydaTec
{
public class DeleteAppObserver : AndroidJavaProxy
{
	public DeleteAppObserver() : base("in.co.cc.nsdk.network.observers.DeleteAppObserver")
	{
		Debug.Log("DeleteAppObserver constructor");
	}

	public void onAppDeleted(bool success, string message)
	{
		Debug.Log("onAppDeleted success:" + success + " message:" + message);
	}
}
}
