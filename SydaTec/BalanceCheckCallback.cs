/*
 * Unity-side proxy for the deep-link balance-check callback. It logs the success flag, change
 * flag, balance and error, and stores none of them.
 */
using UnityEngine;

namespace SydaTec
{
public class BalanceCheckCallback : AndroidJavaProxy
{
	public BalanceCheckCallback() :base("in.co.cc.nsdk.deeplink.BalanceCheckCallback"){
		Debug.Log ("BalanceCheckCallback ");
	}

	public void onBalanceReceived(bool success,bool isChange,int balance,AndroidJavaObject error){
		Debug.Log ("BalanceCheckCallback success" + success + "isChange" + isChange + "balance " + balance + " error" + error  );
	}
}
}
