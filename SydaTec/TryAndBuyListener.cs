/*
 * Receives try-and-buy status changes from the Java SDK as an integer state. Whatever the value,
 * listed in the switch or not, the only result is one fixed log line.
 */
using UnityEngine;

namespace SydaTec
{
	public class TryAndBuyListener : AndroidJavaProxy
	{
		public TryAndBuyListener():base("in.co.cc.nsdk.trynbuy.TryAndBuyListner")
		{
			Debug.Log ("TryAndBuyListener constructor");
		}

		public void onStatusChange(int state){
			Debug.Log ("onStatusChange");
			switch (state) {
				case 0:
					break;	
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 10:
					break;
			}      

		}
	}
}
