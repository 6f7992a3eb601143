/*
 * Receives video ad events from the Java callback interface, converts each Java map into a string
 * dictionary and forwards it to NSDK.instance. Most events go to video-specific handlers, while
 * onAdRequestSend uses the same handler as the interstitial callback.
 */
using UnityEngine;

using SydaTec;

namespace SydaTec
{
	public class VideoCallback : AndroidJavaProxy
	{
		public static AndroidJavaObject ad = null;

		public VideoCallback():base("in.co.cc.nsdk.ad.mediation.VideoCallback")
		{
			Debug.Log("VideoCallback constructor");
		}
		
		public void onShowVideo(AndroidJavaObject map)
		{
			NSDK.instance.onShowVideo(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdRequestSend(AndroidJavaObject map)
		{
			NSDK.instance.onAdRequestSend(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onDownloadCompleted(AndroidJavaObject map)
		{
			// Download, finish, close and error events are renamed with a Video prefix, such as
			// onDownloadCompleted going to onVideoDownloadCompleted.
			NSDK.instance.onVideoDownloadCompleted(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdFinished(AndroidJavaObject map)
		{
			NSDK.instance.onVideoFinished(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onClosed(AndroidJavaObject map)
		{
			NSDK.instance.onVideoClosed(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onErrorReceived(AndroidJavaObject map)
		{
			NSDK.instance.onVideoErrorReceived(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdStarted(AndroidJavaObject map)
		{
			// Start, complete and skip events pass to handlers with the same names.
			NSDK.instance.onAdStarted(CSharpUtil.getDictionaryFromHashMap(map));
		}
		
		public void onAdCompleted(AndroidJavaObject map)
		{
			NSDK.instance.onAdCompleted(CSharpUtil.getDictionaryFromHashMap(map));
		}

		public void onAdSkipped(AndroidJavaObject map)
		{
			NSDK.instance.onAdSkipped(CSharpUtil.getDictionaryFromHashMap(map));
		}
	}
}
