/*
 * Deep-link redeem callback that logs the success flag, change flag and error object, and stores
 * nothing.
 */
using UnityEngine;

namespace SydaTec
{
public class RedeemCallback : AndroidJavaProxy
{
	public RedeemCallback() :base("in.co.cc.nsdk.deeplink.RedeemCallback"){
		Debug.Log ("RedeemCallback");
	}

	public void onRedeemed(bool success,bool isChange,AndroidJavaObject error){
		Debug.Log ("RedeemCallback success" + success + "isChange" + isChange + " error" + error  );
	}
}
}
