/*
 * Drives the level-selection purchase popups. Start finds the popup objects by name, stores them
 * in static fields and hides them, and the static Set methods then switch which popup is shown and
 * keep popUpActive in step. The fields are static, so every caller works on the objects found by
 * the most recent Start, and Start must run before any static method. A typical flow is
 * SetLevelSelectionBuy, then SetLevelSectionInApp, then SetCoinPurchase or
 * SetLevelSelectionCongrats, with ClickCongratsOK closing the popup. SetTag tags the purchase
 * button by the largest life pack the player's coins cover.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectPurchase : MonoBehaviour
{
    public GameObject watchVideo, coinExchange, youGotLife, purchaseLife;
    /// <summary>
    /// Shared by all instances; Start fills these and the static methods use them.
    /// </summary>
    public static GameObject coinMenu, youGotMenu, CongratulationsLife, WatchOrBuy, blackLayer, NoAds;
    /// <summary>
    /// Every show method sets this to true, while only Start and ClickCongratsOK set it back to
    /// false.
    /// </summary>
    public static bool popUpActive;
    
public void Start()
    {
        //For the use of gem purchase, it has 2 scenes which causing 2 instances being generated and call from the script
        //Leaving it being false if come from other scenes, and just inside the use of gem purchase
        UIScript.levelSelectionPurchase = false;

        // GameObject.Find only returns active objects, so these must be active when the scene
        // starts; they are hidden right after being cached.
        coinMenu = GameObject.Find("UseCoinMenu");
        youGotMenu = GameObject.Find("YouGotLife");
        CongratulationsLife = GameObject.Find("CongratulationsLife");
        WatchOrBuy = GameObject.Find("Buy");
        blackLayer = GameObject.Find("Alpha");
        NoAds = GameObject.Find("NoAds");
        
        coinMenu.SetActive(false);
        youGotMenu.SetActive(false);
        CongratulationsLife.SetActive(false);
        WatchOrBuy.SetActive(false);
        blackLayer.SetActive(false);
        NoAds.SetActive(false);
        popUpActive = false;
    }
    
public void SetTag()
    {
        GameObject useCoin = GameObject.Find("Main Camera/Buy/UseCoin");
        // Tiers are tested from the CostLife5 price downward, so the first match is the largest
        // affordable pack; with 250 coins, CostLife5 at 300 and CostLife3 at 150, the tag becomes
        // Buy2.
        if (CollisionScript.coinCount >= PlayerPrefs.GetInt("CostLife5"))
        {
            purchaseLife.tag = "Buy3";
            useCoin.SetActive(false);
        }
        else if (CollisionScript.coinCount >= PlayerPrefs.GetInt("CostLife3"))
        {
            purchaseLife.tag = "Buy2";
            useCoin.SetActive(false);
        }
        else if (CollisionScript.coinCount >= PlayerPrefs.GetInt("CostLife1"))
        {
            purchaseLife.tag = "Buy1";
            useCoin.SetActive(false);
        }
        else
        { 
            // When no tier is affordable, the purchase button is hidden and the UseCoin object is
            // shown instead.
            if (purchaseLife != null) purchaseLife.SetActive(false);
            if (useCoin != null) useCoin.SetActive(true);
        }
    }
    
/// <summary>
/// Option to DIRECT BUY GEM
/// </summary>
public static void SetLevelSelectionBuy()
    {
        WatchOrBuy.SetActive(true);
        blackLayer.SetActive(true);
        popUpActive = true;
    }
    
public static void SetLevelSectionInApp()
    {
        WatchOrBuy.SetActive(false);
        // The coin menu is switched on before its children are looked up below, because
        // GameObject.Find skips inactive objects.
        coinMenu.SetActive(true);
        if (PlayerPrefs.GetInt("NO_ADS") == 1)
            NoAds.SetActive(false);
        else
            NoAds.SetActive(true);

            blackLayer.SetActive(true);
        popUpActive = true;

        GameObject showC1 = GameObject.Find("UseCoinMenu/C1");
        TextMesh pack1 = showC1.GetComponent<TextMesh>();
        // Pack labels show the stored coin amount above the word Coins; GetInt returns 0 for a
        // missing key.
        pack1.text = PlayerPrefs.GetInt("Pack1Value") + "\n" + "Coins";

        GameObject showC2 = GameObject.Find("UseCoinMenu/C2");
        TextMesh pack2 = showC2.GetComponent<TextMesh>();
        pack2.text = PlayerPrefs.GetInt("Pack2Value") + "\n" + "Coins";

        GameObject showC3 = GameObject.Find("UseCoinMenu/C3");
        TextMesh pack3 = showC3.GetComponent<TextMesh>();
        pack3.text = PlayerPrefs.GetInt("Pack3Value") + "\n" + "Coins";

        GameObject R1 = GameObject.Find("UseCoinMenu/R5");
        TextMesh pack5 = R1.GetComponent<TextMesh>();
        pack5.text = ": " + PlayerPrefs.GetString("PRICE_10");

        GameObject R2 = GameObject.Find("UseCoinMenu/R10");
        TextMesh pack10 = R2.GetComponent<TextMesh>();
        pack10.text = ": " + PlayerPrefs.GetString("PRICE_20");
        GameObject R3 = GameObject.Find("UseCoinMenu/R15");
        TextMesh pack15 = R3.GetComponent<TextMesh>();
        pack15.text = ": " + PlayerPrefs.GetString("PRICE_30");
    }
    
public static void SetLevelSelectionCongrats()
    {
        // Every other popup is hidden, so only the congratulations panel sits over the dark layer.
        coinMenu.SetActive(false);
        youGotMenu.SetActive(false);
        WatchOrBuy.SetActive(false);
        CongratulationsLife.SetActive(true);
        blackLayer.SetActive(true);
        popUpActive = true;
    }
    
public static void ClickCongratsOK()
    {
        popUpActive = false;

        CongratulationsLife.SetActive(false);
        blackLayer.SetActive(false);
    }
    public static void SetCoinPurchase()
    {
        coinMenu.SetActive(false);
        youGotMenu.SetActive(true);
        
blackLayer.SetActive(true);
        popUpActive = true;
    }
}
