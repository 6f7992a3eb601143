/*
 * Receives the Java callback for an automatic public leaderboard fetch and logs the success flag
 * and leaderboard text. The model object is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class AutoLeaderboardListener : AndroidJavaProxy
{
	public AutoLeaderboardListener() : base("in.co.cc.nsdk.playservice.AutoLeaderboardListener")
	{
		Debug.Log("AutoLeaderboardListener constructor");
	}


	public void onPublicLeaderboardFetched(bool success, string leaderBoards, AndroidJavaObject publicLeaderBoardModel)
	{
		Debug.Log("onPublicLeaderboardFetched:" + success + "leaderboard:" + leaderBoards);
	}
}
}
