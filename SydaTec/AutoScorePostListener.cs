/*
 * Java score-post listener that only logs whether the automatic score post succeeded, along with
 * its response.
 */
using UnityEngine;

namespace SydaTec
{
public class AutoScorePostListener : AndroidJavaProxy
{
	public AutoScorePostListener() : base("in.co.cc.nsdk.playservice.AutoScorePostListener")
	{
		Debug.Log("AutoScorePostListener constructor");
	}

	public void onScorePost(bool success, string resp)
	{
		Debug.Log("onScorePost :" + success+"response:"+resp);
	}
}
}
