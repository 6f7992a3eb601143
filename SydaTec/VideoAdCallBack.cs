/*
 * Implements the named Java video ad callback interface. Every event, from ad start and view
 * progress through download, display, skip, completion and close, is routed here by method name.
 * Each one writes a prefixed log line, and no state is kept between calls.
 */
using UnityEngine;

namespace SydaTec
{
	public class VideoAdCallBack : AndroidJavaProxy
	{
		public VideoAdCallBack():base("in.co.cc.nsdk.ad.videoad.VideoAdCallBack")
		{
			Debug.Log ("===== VideoAdCallBack constructor");
		}

		public void onAdStarted ()
		{
			Debug.Log ("===== onAdStarted");
		}

		public void onVideoView25 ()
		{
			Debug.Log ("===== onVideoView25 ");
		}

		public void onVideoView50 ()
		{      
			Debug.Log ("===== onVideoView50");
		}

		public void onVideoView75 () 
		{
			Debug.Log ("===== onVideoView75");
		}

		public void onAdFinished ()
		{            
			Debug.Log ("===== onAdFinished");
		}

		public void onClosed ()
		{
			Debug.Log ("===== onClosed");
		}

		public void onAdClicked ()
		{
			Debug.Log ("===== onAdClicked");
		}

		public void onSkipEnabled ()
		{
			Debug.Log ("===== onSkipEnabled");
		}

		public void onErrorReceived ()
		{
			Debug.Log ("===== onErrorReceived");
		}

		/// <summary>
		/// The float, string and bool values that Java passes to the download and close callbacks
		/// are only added to their log lines.
		/// </summary>
		public void onDownloadCompleted (float v)
		{
			Debug.Log ("===== onDownloadCompleted :"+ v);
		}

		public void onDownloadFailed (string s)
		{
			Debug.Log ("===== onDownloadFailed :"+s);
		}

		public void onVideoClosed (bool b)
		{
			Debug.Log ("===== onVideoClosed :"+ b);
		}

		public void onVideoCompleted ()
		{
			Debug.Log("===== onVideoCompleted");
		}

		public void onVideoDisplayed ()
		{
			Debug.Log("===== onVideoDisplayed");
		}

		public void onVideoGratified (AndroidJavaObject videoResponse)
		{
			Debug.Log("===== onVideoGratified :"+ videoResponse);
		}

		public void onVideoSkipped () 
		{
			Debug.Log("onVideoSkipped :");
		}
	}
}
