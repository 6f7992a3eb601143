/*
 * Keeps static references to the level's popup menus and black backdrop so other scripts can show
 * or hide them through static calls. Start must run before any of those calls: it looks each menu
 * up by name while it is still active, then deactivates it. The static methods switch menus for
 * pause, game over, level clear, the coin shop and life purchases. SetUnPause also takes this
 * level's collected coins back out of the stored PlayerScore when a level is restarted.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// Codes passed to SetUnPause to choose its branch.
    /// </summary>
    public static int MENU = 1;
    public static int REFRESH = 2;
    public static int RESUME = 3;

    public static GameObject failMenu;
    public static GameObject clearMenu;
    public static GameObject pauseMenu;
    public static GameObject coinMenu;
    public static GameObject youGotMenu;
    public static GameObject CongratulationsLife;
    public static GameObject NoAds;
    public static GameObject WatchOrBuy;
    public GameObject resumeButton;

    public static GameObject blackLayer;

    public static bool notPurchased;
    public static int mylevel;

    public virtual void Awake()
    {

    }

    public virtual void Start()
    {
        // Takes the scene name after its first five characters as the level number, e.g. "Level12"
        // gives 12; if the rest is not an integer, int.Parse throws and the rest of Start does not
        // run.
        mylevel = int.Parse(Application.loadedLevelName.Substring(5));
        // GameObject.Find only returns active objects, so each menu is found first and switched
        // off further down.
        NoAds = GameObject.Find("NoAds");
        failMenu = GameObject.Find("FailMenu");
        failMenu.SetActive(false);
        clearMenu = GameObject.Find("ClearMenu");
        clearMenu.SetActive(false);
        pauseMenu = GameObject.Find("PauseMenu");
        pauseMenu.SetActive(false);
        coinMenu = GameObject.Find("UseCoinMenu");
        youGotMenu = GameObject.Find("YouGotLife");
        CongratulationsLife = GameObject.Find("CongratulationsLife");
        resumeButton = GameObject.Find("PlayButton");
        resumeButton.SetActive(false);
        WatchOrBuy = GameObject.Find("Buy");
        blackLayer = GameObject.Find("BlackLayer");
        blackLayer.SetActive(false);
        coinMenu.SetActive(false);
        youGotMenu.SetActive(false);
        CongratulationsLife.SetActive(false);
        NoAds.SetActive(false);
        WatchOrBuy.SetActive(false);
        notPurchased = false;
    }

    public static void SetPause()
    {
        pauseMenu.SetActive(true);
        blackLayer.SetActive(true);
    }

    public static void SetUnPause(int menuIndex)
    {
        // Menus are left alone while the LevelSelection scene is loaded.
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;

        if (menuIndex == MENU)
        {
            return;
        }
        else if (menuIndex == REFRESH)
        {
            // With lives left, REFRESH resumes game time and closes the overlay; unless the level
            // was cleared, this level's coins are taken back, e.g. a stored score of 500 with 30
            // coins collected becomes 470.
            if (RegainLife.checkLifeCount != 0)
            {
                UIScript.isPaused = false;
                Time.timeScale = 1;
                pauseMenu.SetActive(false);
                blackLayer.SetActive(false);

                if (!CollisionScript.isLevelClear)
                    PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - CollisionScript.coinThisLevel);
            }
            else if (RegainLife.checkLifeCount == 0)
            {
                // With no lives, the fail menu gives way to the watch-or-buy prompt, and the coins
                // are taken back whether or not the level was cleared.
                failMenu.SetActive(false);
                WatchOrBuy.SetActive(true);
                PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - CollisionScript.coinThisLevel);
            }
        }
        else if (menuIndex == RESUME)
        {
            // Only hides the overlays; Time.timeScale and UIScript.isPaused are not changed here.
            if (pauseMenu != null)
                pauseMenu.SetActive(false);
            if (blackLayer != null)
                blackLayer.SetActive(false);
        }
    }

    public static void SetGameOver()
    {
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;
        failMenu.SetActive(true);
        blackLayer.SetActive(true);
    }

    public static void SetLevelClear()
    {
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;
        clearMenu.SetActive(true);
        blackLayer.SetActive(true);
    }

    public static void SetInApp()
    {
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;
        WatchOrBuy.SetActive(false);
        // coinMenu is activated before the child lookups below, because GameObject.Find by path
        // skips inactive objects.
        coinMenu.SetActive(true);
        if (PlayerPrefs.GetInt("NO_ADS") == 1)
        {

            NoAds.SetActive(false);
        }
        else
        {
            NoAds.SetActive(true);
        }

        Debug.Log("===== ===== setInApp");

        // Children 1 to 3 show each pack's stored coin amount on two lines; a missing key shows 0.
        GameObject text1 = GameObject.Find("UseCoinMenu/1");
        TextMesh tm1 = text1.GetComponent<TextMesh>();
        tm1.text = PlayerPrefs.GetInt("Pack1Value") + "\nCoins";

        GameObject text2 = GameObject.Find("UseCoinMenu/2");
        TextMesh tm2 = text2.GetComponent<TextMesh>();
        tm2.text = PlayerPrefs.GetInt("Pack2Value") + "\nCoins";

        GameObject text3 = GameObject.Find("UseCoinMenu/3");
        TextMesh tm3 = text3.GetComponent<TextMesh>();
        tm3.text = PlayerPrefs.GetInt("Pack3Value") + "\nCoins";


        // Children 5, 10 and 15 show the stored PRICE_10, PRICE_20 and PRICE_30 strings after a
        // colon.
        GameObject priceText10 = GameObject.Find("UseCoinMenu/5");
        TextMesh priceTM10 = priceText10.GetComponent<TextMesh>();
        priceTM10.text = ": " + PlayerPrefs.GetString("PRICE_10");

        GameObject priceText1 = GameObject.Find("UseCoinMenu/10");
        TextMesh priceTM1 = priceText1.GetComponent<TextMesh>();
        priceTM1.text = ": " + PlayerPrefs.GetString("PRICE_20");

        GameObject priceText2 = GameObject.Find("UseCoinMenu/15");
        TextMesh priceTM2 = priceText2.GetComponent<TextMesh>();
        priceTM2.text = ": " + PlayerPrefs.GetString("PRICE_30");
    }

    public static void SetCoinPurchased()
    {
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;
        // Replaces the coin shop with the purchase confirmation.
        coinMenu.SetActive(false);
        youGotMenu.SetActive(true);
    }

    public static void SetCongratulations()
    {
        if (Application.loadedLevelName.Contains("LevelSelection"))
            return;
        WatchOrBuy.SetActive(false);
        CongratulationsLife.SetActive(true);
    }
}
