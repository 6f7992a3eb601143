/*
 * Implements the Java app-attribute observer on the Unity side. The fetch callback only logs the
 * success flag and the error text.
 */
using UnityEngine;

namespace SydaTec
{
public class AppAttributeObserver : AndroidJavaProxy
{

	public AppAttributeObserver() :base("in.co.cc.nsdk.network.observers.AppAttributeObserver")
	{
		Debug.Log("AppAttributeObserver");
	}

	public void onAppAttributeFetched(bool success, string error)
	{
		Debug.Log("onAppAttributeFetched" + " success:" + success + " error:" + error);
	}
}
}
