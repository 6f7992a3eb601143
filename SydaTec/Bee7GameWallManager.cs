/*
 * Implements the Java game-wall manager interface and turns its events into PlayerPrefs changes. A
 * positive reward is added to the saved PlayerScore and logged as an analytics event. Availability
 * and visibility changes set flag keys, and the close request is always allowed. Apart from those
 * keys, the only state it keeps is the last reward amount.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SydaTec
{
public class Bee7GameWallManager : AndroidJavaProxy
{
	/// <summary>
	/// Holds the amount from the most recent reward and keeps it after the callback returns.
	/// </summary>
	public int virtualCurrencyAmount;
	private AndroidJavaObject activity;
	public Bee7GameWallManager(AndroidJavaObject activity) : base("com.bee7.gamewall.interfaces.Bee7GameWallManager")
	{
		this.activity = activity;
		Debug.Log("Bee7GameWallManager constructor");
	}

	public void onGiveReward(AndroidJavaObject reward)
	{
		try { 
			virtualCurrencyAmount = reward.Call<int>("getVirtualCurrencyAmount");
			Debug.Log ("===== virtualCurrencyAmount " + virtualCurrencyAmount);
			// Only positive amounts change the score. For example, a saved score of 500 with a
			// reward of 50 becomes 550, while a reward of 0 leaves the score untouched.
			if(virtualCurrencyAmount>0){
				PlayerPrefs.SetInt("PlayerScore",PlayerPrefs.GetInt("PlayerScore")+ virtualCurrencyAmount);
				// Send Anlytics event
				GameObject flurryObject = GameObject.Find("Flurry");
				FlurryScript flurryScript = flurryObject.GetComponent<FlurryScript> ();
				Dictionary<string,string> flurryParams = new Dictionary<string, string>();
				flurryParams.Add ("RewardCoin",virtualCurrencyAmount.ToString());
				flurryScript.LogEvent ("BEE7_REWARD",flurryParams);
			}

		} catch (UnityException) {
			// Do Nothing
		}


		Debug.Log("onGiveReward");
		Debug.Log("onGiveReward recieived " + reward.Call<int>("getVirtualCurrencyAmount"));
	}

	public void onAvailableChange(bool available)
	{
		// Stored as 1 or 0 because PlayerPrefs has no boolean type.
		if (available) {
			PlayerPrefs.SetInt ("Bee7WallAvailable", 1);
		} else {
			PlayerPrefs.SetInt ("Bee7WallAvailable", 0);
		}
		Debug.Log ("onAvailableChange " + available);
	}

	public void onVisibleChange(bool visible, bool isGameWall)
	{
		// The two keys always change together: while the wall is visible, Bee7WallShowing is 1 and
		// Mute is 0, and hiding the wall reverses both.
		if (visible) {
			
			PlayerPrefs.SetInt ("Bee7WallShowing", 1);
			PlayerPrefs.SetInt ("Mute", 0);

		} else {
			PlayerPrefs.SetInt ("Mute", 1);
			PlayerPrefs.SetInt ("Bee7WallShowing", 0);
		}
		Debug.Log ("onVisibleChange " + visible + " " + isGameWall);
	}



	public bool onGameWallWillClose()
	{
		Debug.Log ("onGameWallWillClose() called ");
		// Returning true lets the wall close every time it asks.
		return true;

	}

	public void onReportingId(string reportingId, long reportingIdTs)
	{
		Debug.Log("onReportingId");
	}
}
}
