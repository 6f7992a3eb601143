/*
 * Java leaderboard-fetch observer. It logs the success flag and leaderboard text; the model object
 * passed alongside is not read.
 */
using UnityEngine;

namespace SydaTec
{
public class GenericLeaderBoardObserver : AndroidJavaProxy
{
	public GenericLeaderBoardObserver() : base("in.co.cc.nsdk.network.observers.GenericLeaderBoardObserver")
	{
		Debug.Log("GenericLeaderBoardObserver");
	}

	public void onLeaderBoardFetched(bool success, string leaderBoards, AndroidJavaObject genericLeaderBoardModel)
	{
		Debug.Log("onLeaderBoardFetched success:" + success + "leadrborads:" + leaderBoards);
	}
}
}
