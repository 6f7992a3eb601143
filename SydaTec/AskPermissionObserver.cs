/*
 * Carries the Java permission-request result into C#. It first forwards the result to the NSDK
 * singleton, then raises its own event for any subscribers.
 */
using UnityEngine;

namespace SydaTec
{
public class AskPermissionObserver : AndroidJavaProxy 
{
	public delegate void AskPermission(bool success);
	public event AskPermission onAskPermissionCalled;    
	public AskPermissionObserver() : base ("in.co.cc.nsdk.network.observers.AskPermissionObserver")
	{
		Debug.Log("AskPermissionObserver constructor");
	}

	public void onAskPermission(bool success)
	{
		// NSDK.instance must already be assigned when Java calls back, or this line throws.
		NSDK.instance.onAskPermission (success);
		if(onAskPermissionCalled!=null)
		{
			onAskPermissionCalled(success);
		}
	}
}
}
