/*
 * Receives purchase results and errors from a Java listener interface and only writes them to the
 * Unity log.
 */
using UnityEngine;

namespace SydaTec
{
	public class OnInAppPurchaseEvent : AndroidJavaProxy
	{
		public OnInAppPurchaseEvent() : base("com.api.gamesclubapisdk.OnInAppPurchaseEvent"){}
		
		public void onPurchaseTaskCompleted(string strResponse, string price)
		{
			Debug.Log("===== onPurchaseTaskCompleted price" + price + " strResponse" + strResponse);
		}
		
		public void onErrorReceived(string errorMsg)
		{
			Debug.Log("===== OnInAppPurchaseEvent onErrorReceived " + errorMsg);
		}
	}
}
