/*
 * Deep-link session callback that logs the init result. Because of the null-conditional call, a
 * null error logs as empty text.
 */
using UnityEngine;

namespace SydaTec
{
public class DeeplinkCallBack : AndroidJavaProxy
{
	public DeeplinkCallBack() :base("in.co.cc.nsdk.deeplink.DeeplinkCallBack")
	{
		Debug.Log("DeeplinkCallBack constructor");
	}

	public void onInitSession(bool success,AndroidJavaObject j,AndroidJavaObject error)
	{
		Debug.Log("onInitSession success" + success + "error:" + error?.Call<string>("toString"));
	}

}
}
