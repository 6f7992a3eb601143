/*
 * Holds compile-time string keys for ad networks, the in-app license and in-app product ids.
 * Because they are const, the values are copied into calling code when it compiles.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour
{
	//1.Admofi
	public const string ADMOFI_INTERSTITIAL_AD_ID = "YOUR_ADMOFI_INTERSTITIAL_AD_ID";
	public const string ADMOFI_PARTNER_ID = "YOUR_ADMOFI_PARTNER_ID";

	//2.Pokkt
	public const string POKKT_APPLICATION_ID = "YOUR_POKKT_APPLICATION_ID";
	public const string POKKT_SECRET_KEY = "YOUR_POKKT_SECRET_KEY";

	//3.SuperSonic
	public const string SUPERSONIC_APP_KEY = "YOUR_SUPERSONIC_APP_KEY";

	//4.79Th Ad
	public const string SEVENTYNINE_PUBLISHER_ID = "YOUR_SEVENTYNINE_PUBLISHER_ID";
	
	//5.InApp Key
	public const string IN_APP_KEY = "YOUR_IN_APP_LICENSE_KEY";
	
	//6. Inorder Recurring
	public const string IN_APP_NO_ADS = "com.beltarix.throneofbali.inapp_no_ads";       //No Ad
	/// <summary>
	/// The three currency ids repeat the strings in BeltarixConstants as separate constants, so
	/// editing one set leaves the other unchanged.
	/// </summary>
	public const string IN_APP_CURRENCY_10 = "com.beltarix.throneofbali.inapp_currency_10";
	public const string IN_APP_CURRENCY_20 = "com.beltarix.throneofbali.inapp_currency_20";
	public const string IN_APP_CURRENCY_30 = "com.beltarix.throneofbali.inapp_currency_30";
	public const string IN_APP_UNLOCK_11_15 = "com.beltarix.throneofbali.inapp_unlock_11_15"; //Level 11 to Level 15
	public const string IN_APP_UNLOCK_16_20 = "com.beltarix.throneofbali.inapp_unlock_16_20"; //Level 16 to Level 20
}
