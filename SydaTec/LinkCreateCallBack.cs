/*
 * Deep-link creation callback outside the namespace. It logs the link, and the null-conditional
 * call logs a null error as empty text.
 */
using UnityEngine;

public class LinkCreateCallBack : AndroidJavaProxy
{
	public LinkCreateCallBack() :base("in.co.cc.nsdk.deeplink.LinkCreateCallBack")
	{
		Debug.Log("LinkCreateCallBack");
	}

	public void onLinkCreated(bool success, string link ,AndroidJavaObject error)
	{
		Debug.Log("onLinkCreated success" + success + "Link" + link + " error" + error?.Call<string>("toString"));
	}
}
