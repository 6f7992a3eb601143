/*
 * Implements the Java share-sheet listener outside the SydaTec namespace. Every callback (link
 * creation, dialog launch, channel choice, share response and dismissal) only writes a log line.
 */
using UnityEngine;

public class DeeplinkShareSheetListener : AndroidJavaProxy 
{
	public DeeplinkShareSheetListener() : base("in.co.cc.nsdk.deeplink.DeeplinkShareSheetListener")
	{
		Debug.Log ("DeeplinkShareSheetListener");
	}

	/// <summary>
	/// Both link and error arrive as strings here, unlike LinkCreateCallBack, which receives the
	/// error as a Java object.
	/// </summary>
	public void onLinkCreated(bool success, string link ,string error)
	{
		Debug.Log ("onLinkCreated success" + success + "link" + link + " error" + error);
	}

	public void onShareLinkDialogLaunched()
	{
		Debug.Log ("onShareLinkDialogLaunched");
	}

	public void onShareLinkDialogDismissed()
	{
		Debug.Log ("onShareLinkDialogDismissed");
	}

	public void onLinkShareResponse(string sharedLink, string sharedChannel, string error)
	{
		Debug.Log ("onLinkShareResponse Link" + sharedLink + "sharedChannel" + sharedChannel + " error" + error);
	}

	public void onChannelSelected(string channelName)
	{
		Debug.Log ("onChannelSelected channelName" + channelName);
	}

}
