/*
 * Implements the named Java ad callback interface. Each ad event arrives as a parameterless call
 * and only writes a log line: start, view progress at 25, 50 and 75 percent, finish, close, click,
 * skip enabled and error. The method names must stay identical to the Java interface for the proxy
 * to route calls to them.
 */
using UnityEngine;

namespace SydaTec
{
	public class SeventyNineCallback : AndroidJavaProxy
	{
		public SeventyNineCallback():base("in.co.cc.nsdk.ad.seventynine.SeventyNineCallback")
		{
			Debug.Log ("SeventyNineCallback constructor");
		}

		public void onAdStarted ()
		{
			Debug.Log ("onAdStarted");
		}

		public void onVideoView25 ()
		{
			Debug.Log ("onVideoView25 ");
		}

		public void onVideoView50 ()
		{      
			Debug.Log ("onVideoView50");
		}

		public void onVideoView75 () 
		{
			Debug.Log ("onVideoView75");
		}

		public void onAdFinished ()
		{            
			Debug.Log ("onAdFinished");
		}

		public void onClosed ()
		{
			Debug.Log ("onClosed");
		}

		public void onAdClicked ()
		{
			Debug.Log ("onAdClicked");
		}

		public void onSkipEnabled ()
		{
			Debug.Log ("onSkipEnabled");
		}

		public void onErrorReceived ()
		{
			Debug.Log ("onErrorReceived");
		}
	}
}
