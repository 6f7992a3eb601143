/*
 * Receives the store's inventory query result through an AndroidJavaProxy bound to a Java listener
 * interface, reads price and ownership for six product IDs, and keeps part of it in PlayerPrefs.
 * Prices are stored as strings exactly as the store returns them, so code reading those keys gets
 * formatted price text, not numbers. Of the ownership checks, only the ad-removal product changes
 * state: it sets NO_ADS to 1. The currency and unlock checks only write log lines, and the result
 * parameter is never read.
 */
using UnityEngine;

namespace SydaTec
{
	public class QueryInventoryFinishedListener : AndroidJavaProxy
	{
		public QueryInventoryFinishedListener():base("in.co.cc.nsdk.network.observers.GoogleIAB.QueryInventoryFinishedListener")
		{
			Debug.Log ("QueryInventoryFinishedListener constructor");
		}
		
		/// <summary>
		/// The method name and parameter order must match the Java interface method, because the
		/// proxy routes the Java call to C# by name. If it is renamed, the callback simply stops
		/// arriving.
		/// </summary>
		public void onQueryInventoryFinished(AndroidJavaObject result,AndroidJavaObject inv)
		{
			Debug.Log("===== onQueryInventoryFinished 0000");
			// Each product ID appears twice, once here for getSkuDetails and again below for
			// hasPurchase. Adding a product therefore means adding both calls with the same ID
			// string.
			AndroidJavaObject NoAdsProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_no_ads");
			AndroidJavaObject Curr10ProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_currency_10");
			AndroidJavaObject Curr20ProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_currency_20");
			AndroidJavaObject Curr30ProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_currency_30");
			AndroidJavaObject Unlock11_15ProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_unlock_11_15");
			AndroidJavaObject Unlock16_20ProductDetails1 = inv.Call<AndroidJavaObject>("getSkuDetails","com.beltarix.throneofbali.inapp_unlock_16_20");
			Debug.Log("===== onQueryInventoryFinished 1111");
			string PriceNoAds = NoAdsProductDetails1.Call<string>("getPrice");
			string PriceCurr10 = Curr10ProductDetails1.Call<string>("getPrice");
			string PriceCurr20 = Curr20ProductDetails1.Call<string>("getPrice");
			string PriceCurr30 = Curr30ProductDetails1.Call<string>("getPrice");
			string PriceUnLock11_15 = Unlock11_15ProductDetails1.Call<string>("getPrice");
			string PriceUnLock16_20 = Unlock16_20ProductDetails1.Call<string>("getPrice");
			Debug.Log("===== onQueryInventoryFinished 2222");
			// Other code reads these fixed key names. The ad-removal price is only logged and is
			// never stored.
			PlayerPrefs.SetString("PRICE_10", PriceCurr10);
			PlayerPrefs.SetString("PRICE_20", PriceCurr20);
			PlayerPrefs.SetString("PRICE_30", PriceCurr30);
			PlayerPrefs.SetString("BuyLevelCost1", PriceUnLock11_15);
			PlayerPrefs.SetString("BuyLevelCost1", PriceUnLock16_20);
			Debug.Log("===== PRICE NO_ADS: " +PriceNoAds+" CURR_10: " +PriceCurr10+" CURR_20: " +PriceCurr20+" CURR_30: " +PriceCurr30+" UNLOCK_11_15: " +PriceUnLock11_15+" UNLOCK_16_20: " +PriceUnLock16_20);
			// Ownership comes from the same inventory object as the prices. Each ID is asked
			// separately and gives a plain bool.
			bool HasPurchaseNoAds = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_no_ads");
			bool HasPurchaseCurr10 = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_currency_10");
			bool HasPurchaseCurr20 = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_currency_20");
			bool HasPurchaseCurr30 = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_currency_30");
			bool HasPurchaseUnlock11_15 = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_unlock_11_15");
			bool HasPurchaseUnlock16_20 = inv.Call<bool>("hasPurchase","com.beltarix.throneofbali.inapp_unlock_16_20");
			
			Debug.Log("===== hasPurchase NO_ADS "+HasPurchaseNoAds);
			Debug.Log("===== hasPurchase IN_APP_CURRENCY_10 "+HasPurchaseCurr10);
			Debug.Log("===== hasPurchase IN_APP_CURRENCY_20 "+HasPurchaseCurr20);
			Debug.Log("===== hasPurchase IN_APP_CURRENCY_30 "+HasPurchaseCurr30);
			Debug.Log("===== hasPurchase IN_APP_UNLOCK_11_15 "+HasPurchaseUnlock11_15);
			Debug.Log("===== hasPurchase IN_APP_UNLOCK_16_20 "+HasPurchaseUnlock16_20);
			
            // Nothing here ever sets NO_ADS back to 0. An earlier 1 stays in place even if a later
            // query reports no purchase.
            if (HasPurchaseNoAds)
            {
                Debug.Log ("===== IN_APP_NO_ADS Purchased");
				PlayerPrefs.SetInt("NO_ADS",1);
            }

			if (HasPurchaseCurr10)
			{
				Debug.Log ("===== GameConstants.IN_APP_CURRENCY_10 Purchased");
			}
			
			if (HasPurchaseCurr20)
			{
				Debug.Log ("===== GameConstants.IN_APP_CURRENCY_20 Purchased");
			}
			
			if (HasPurchaseCurr30)
			{
				Debug.Log ("===== GameConstants.IN_APP_CURRENCY_30 Purchased");
			}	
			Debug.Log ("onQueryInventoryFinished ");	
		}
	}
}
