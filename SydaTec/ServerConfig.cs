/*
 * Holds the game's default economy and timing settings as private integer fields set on the
 * MonoBehaviour. These cover life costs, coin pack sizes, gate star counts, timers, gift bounds
 * and promotion flags, and code outside the class cannot reach them.
 */
using UnityEngine;

public class ServerConfig : MonoBehaviour {

	private bool ThreadExceuted = false;


	int CostLife1 = 300;
	int CostLife3 = 1000;
	int CostLife5 = 2000;

	int CoinValue = 10;
	int Pack1Value = 1000;
	int Pack2Value = 3000;
	int Pack3Value = 5000;
	int CoinDeviderValue = 5;
	
	int Gate1Star = 20;
	int Gate2Star = 15;

	int ParLifeTimer = 300;
	int lifeCountNum = 10;

	int FBValue = 1;

	int lastDailyBonus = 1000;
	
	int facebookLoginCoin = 1000;

	int bee7Act =1;
	int bee7Mult = 10;
	int bee7icon = 1;

	int fullLifePushTime =  15;

	int giftMin = 100;
	int giftMax= 500;

	int showCrossPromo =1;
	string showPromoURL= "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbrace&referrer=utm_source=cbtb&utm_medium=interstitial";

	int promoHour =24;

	void Start () {
	}

	public static void SendChannelToParse(int level)
	{
	}


}
