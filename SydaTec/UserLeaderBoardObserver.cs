/*
 * Handles the Java user leaderboard callback. It only writes the success flag and message text to
 * the log.
 */
using UnityEngine;

namespace SydaTec
{
	public class UserLeaderBoardObserver : AndroidJavaProxy
	{
		public UserLeaderBoardObserver():base("in.co.cc.nsdk.network.observers.UserLeaderBoardObserver")
		{
			Debug.Log ("UserLeaderBoardObserver constructor");
		}

		public void onUserLeaderBoardFetched (bool success, string message) {
			Debug.Log ("UserLeaderBoardObserver success:" + success + " message:" + message);
		}
	}
}
