/*
 * Callback that NSDK passes to each winner-details submission. It logs whether the submission
 * succeeded and does nothing else.
 */
using UnityEngine;

namespace SydaTec
{
public class CheckWinnerDetailsSubmitted : AndroidJavaProxy
{
	public CheckWinnerDetailsSubmitted() :base("com.beltarix.rewardsmodule.CheckWinnerDetailsSubmitted")
	{
		Debug.Log("CheckWinnerDetailsSubmitted constructor");
	}

	public void onWinnerDetailsSubmitted(bool success){
		Debug.Log("CheckWinnerDetailsSubmitted onWinnerDetailsSubmitted " + success);
	}

}
}
