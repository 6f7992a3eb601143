/*
 * Runs menu, level-select and in-level UI by casting a ray from each mouse click onto tagged
 * colliders and acting on the hit object's tag. Awake and Start look up scene objects, seed
 * PlayerPrefs defaults and reset the static flags; in the LevelSelection scene Start also
 * schedules the gate-button refreshes with Invoke. FixedUpdate handles a cheat trigger and, only
 * when running in the editor, every click: level buttons, life and coin purchases, pause and
 * resume, settings pages, store purchase flows and social buttons. Most of its effect is writing
 * PlayerPrefs keys such as PlayerScore, Life, Unlock and ClearGate1/2, and static flags that other
 * scripts read. Purchase completion chains through delayed Invoke calls: CoinPurchaseDone, then
 * SetPurchaseCoinsText, then SetPurchaseTag.
 */
using System;

using UnityEngine;
using UnityScript.Lang;
using SydaTec;

/// <summary>
/// The static fields below keep their values across scene loads, which is why Start resets most of
/// them each time a scene starts.
/// </summary>
[Serializable]
public class UIScript : MonoBehaviour
{
	/// <summary>
	/// True while the pause menu is up. The Pause tag sets it. Resume, a second Pause tap, Menu,
	/// paused Refresh and CongratsLifeOk clear it.
	/// </summary>
	public static bool isPaused;

	/// <summary>
	/// Set when a life must be bought with coins: Refresh with no lives left, or GetToLife. Cleared
	/// when UseCoin opens the store inside a level.
	/// </summary>
	public static bool isUseCoin;

	/// <summary>
	/// Set by the in-level UseCoin branch and cleared in CoinPurchaseDone.
	/// </summary>
	public static bool isPurchasing;

	/// <summary>
	/// Set after a Confirm tap has moved price coins into lifeBuy lives.
	/// </summary>
	public static bool isPurchased;

	public static bool isPlayerQuiting;

	/// <summary>
	/// True after CoinPurchaseDone credits coins. Each Buy1/3/5 purchase and GetToLife clear it.
	/// </summary>
	public static bool isInAppPurchase;

	public string errorStr;

	public DateTime AdsStartTime;

	public DateTime currentTimeStamp;

	public static int miliSecond;

	public static string LevelName;

	public static int dynamicLoadLevel1 = 1;

	/// <summary>
	/// Counts taps on the Cheat collider. At 3 or more, FixedUpdate clears the current level. Start
	/// zeroes it, so the count starts over on every scene load.
	/// </summary>
	public static int cheatTap;

	/// <summary>
	/// Set just before PlayAnimation.playAnim is started. Besides scene names it takes the values
	/// Next, Menu, LevelRefresh and a scene index written as text.
	/// </summary>
	public static string loadLevelName;

	public static bool StartAdsFlag;

	public GameObject findPauseButton;
	public GameObject playerBheem;
	public Sprite videoTexture;
	public Sprite noVideoTexture;
	public GameObject btnTapSound;
	public GameObject transLayerBlack;
	public GameObject lockedLevelSound;
	public AudioSource buttonClickSound;
	public GameObject BuyPack1;
	public GameObject BuyPackPurchase1;
	public GameObject BuyPack2;
	public GameObject BuyPackPurchase2;
	public GameObject Purchase1;
	public GameObject Purchase2;
	public GameObject ContinueBtn1;
	public GameObject ContinueBtn2;
	public float startTime;
	public float duration;
	public int selectLevelState;
	public float loadLevel1;
	public Vector2 startPosition;
	public Vector2 endPosition;
	public float dist;
	/// <summary>
	/// Settings and info page flags. The Settings, SettingBack, Info and BackToSettings tags set
	/// them in pairs: a page-open flag and a back flag.
	/// </summary>
	public static bool isSettingsPage;
	public static bool settingPageBack;
	public static bool isInfoPage;
	public static bool infoPageBack;
	public GameObject Flurry;
	public FlurryScript fScript;
	public GameObject Facebook;
	public GameObject rewardCoinSplashScreen;
	public GameObject facebookObj;
	public Sprite earn1000Coin;
	public Sprite fbConnect;
	public Sprite fbDisconnect;
	public GameObject pauseButton;
	public GameObject confirmButton;
	/// <summary>
	/// Copy of the Unlock pref, loaded only in the LevelSelection scene. Level n opens when this is
	/// at least n - 1.
	/// </summary>
	public int levelUnlocked;
	/// <summary>
	/// The Mute pref as read once in Start: 1 keeps audio running and 0 pauses AudioListener.
	/// SoundOn and Mute taps change the pref but not this copy.
	/// </summary>
	public int soundValueCheck;
	/// <summary>
	/// price and lifeBuy are written by the last Buy1/3/5 tap and read again by the Confirm tap.
	/// </summary>
	public int price;
	public int lifeBuy;
	/// <summary>
	/// Set when a level is tapped with no lives left; Start resets it.
	/// </summary>
	public static bool levelSelectionPurchase;
	public GameObject purchaseLife;
	public GameObject purchaseBuy;
	/// <summary>
	/// Snapshot of PlayerScore taken at the start of each editor click. Every affordability check
	/// in that click compares against it, and SetTag reads it later.
	/// </summary>
	public int coinNow;
	/// <summary>
	/// Holds the most recently spawned click or locked-level sound object. Each one is destroyed
	/// 0.1 seconds after it is created.
	/// </summary>
	public object BtnSound;
	public GameObject nsdk;
	public NSDK nsdkScript;
	public string promoURL = "https://play.google.com/store/apps/details?id=com.example.cbrace&referrer=utm_source=cbtb&utm_medium=interstitial";

	/// <summary>
	/// Amount from the last CoinPurchaseDone, kept for SetPurchaseCoinsText, which runs half a
	/// second later.
	/// </summary>
	public int COINS;
	/// <summary>
	/// Static flag cleared by every life purchase, by UseCoin inside a level and by CongratsLifeOk.
	/// </summary>
	public static bool WaitForLifeTimer;
	public string touchBeganTag;
	public string touchEndTag;
	public int clickedObjectTagLength;

	/// <summary>
	/// Looks up scene objects by hierarchy path. The FlurryScript component is cached here because
	/// Start logs the level-load event through it. The level-pack windows exist only in the
	/// LevelSelection scene, so they are looked up only there.
	/// </summary>
	public virtual void Awake()
	{
		purchaseLife = GameObject.Find("Main Camera/Buy/LifePurchase");
		purchaseBuy = GameObject.Find("Main Camera/YouGotLife/Purchase");
		Flurry = GameObject.Find("Flurry");
		fScript = Flurry.GetComponent<FlurryScript>();
		nsdk = GameObject.Find("NSDK");
		nsdkScript = nsdk.GetComponent<NSDK>();
		Facebook = GameObject.Find("FB");
		if (Application.loadedLevelName.Contains("LevelSelection"))
		{
			BuyPack1 = GameObject.Find("InAppLevelPack1/buyWindow");
			BuyPackPurchase1 = GameObject.Find("InAppLevelPack1/Congrats");
			BuyPack2 = GameObject.Find("InAppLevelPack2/buyWindow");
			BuyPackPurchase2 = GameObject.Find("InAppLevelPack2/Congrats");
		}
		// ShowInfo holds the strings "true" and "false", not a bool. It stays "false" until the
		// info screen is closed with InfoClose. PlayBtn, BackBtn, Next and Settings all branch on
		// it.
		if (!PlayerPrefs.HasKey("ShowInfo"))
		{
			PlayerPrefs.SetString("ShowInfo", "false");
		}
	}

	/// <summary>
	/// Resets shared state and seeds PlayerPrefs defaults each time a scene loads, because static
	/// flags and Time.timeScale would otherwise carry over from the previous scene.
	/// </summary>
	public virtual void Start()
	{
		// vSync is switched off so that targetFrameRate takes effect; while vSync is on, the
		// target frame rate is ignored.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		// Found here, ahead of the BuyPack1InActive and BuyPack2InActive calls below, which
		// dereference these objects.
		Purchase1 = GameObject.Find("Purchase1");
		Purchase2 = GameObject.Find("Purchase2");
		// Both Continue keys are seeded together, keyed on the first one only.
		if (!PlayerPrefs.HasKey("Continue1Clicked"))
		{
			PlayerPrefs.SetInt("Continue1Clicked", 0);
			PlayerPrefs.SetInt("Continue2Clicked", 0);
		}
		errorStr = string.Empty;
		cheatTap = 0;
		StartAdsFlag = false;
		// The gate refreshes are delayed with Invoke. LevelContinueButton runs at 0.1 s and may
		// enable a Continue button. GateOpened runs at 1 s and dims that button again if its click
		// was recorded, so the later call decides the final state.
		if (Application.loadedLevelName.Contains("LevelSelection"))
		{
			levelUnlocked = PlayerPrefs.GetInt("Unlock");
			if (LockUnlock.checkLock < 9)
			{
			}
			// A gate already cleared keeps its purchase button greyed out. BuyPack1InActive also
			// rewrites and saves the pref.
			if (PlayerPrefs.GetInt("ClearGate1") == 1)
			{
				BuyPack1InActive();
			}
			if (PlayerPrefs.GetInt("ClearGate2") == 1)
			{
				BuyPack2InActive();
			}
			Invoke("CheckForBuyButton", 1f);
			Invoke("LevelContinueButton", 0.1f);
			Invoke("GateOpened", 1f);
		}
		if (!PlayerPrefs.HasKey("VIDEO_FROM"))
		{
			PlayerPrefs.SetInt("VIDEO_FROM", 0);
		}
		if (!PlayerPrefs.HasKey("VIDEO_COMPLETE"))
		{
			PlayerPrefs.SetInt("VIDEO_COMPLETE", 0);
		}
		isPlayerQuiting = false;
		levelSelectionPurchase = false;
		if (!PlayerPrefs.HasKey("RETRY"))
		{
			PlayerPrefs.SetInt("RETRY", 0);
		}
		// Leaving a paused level by loading another scene would keep timeScale at 0, so it is
		// restored here.
		isPaused = false;
		Time.timeScale = 1;
		selectLevelState = 0;
		isPurchased = false;
		isPurchasing = false;
		isUseCoin = false;
		pauseButton = GameObject.Find("Pause");
		// Mute defaults to 1, which in this code means sound on: 1 unpauses AudioListener and 0
		// pauses it.
		if (!PlayerPrefs.HasKey("Mute"))
		{
			PlayerPrefs.SetInt("Mute", 1);
		}
		soundValueCheck = PlayerPrefs.GetInt("Mute");
		if (soundValueCheck ==  1)
		{
			AudioListener.pause = false;
		}
		if (soundValueCheck ==  0)
		{
			AudioListener.pause = true;
		}
		// Substring(5) drops the first five characters, so scene Level12 logs LEVEL_LOADED_12.
		// LevelSelection also contains "Level" and logs LEVEL_LOADED_Selection.
		if (Application.loadedLevelName.Contains("Level"))
		{
			fScript.LogEvent(("LEVEL_LOADED_" + Application.loadedLevelName.Substring(5)));
		}
		// Stores reachability in the Network pref, which the social buttons in FixedUpdate read.
		checkForNetwork();
	}

	/// <summary>
	/// Disables and greys out (RGB 0.6) each level-pack purchase button in three cases: the pack is
	/// already unlocked, enough stars were earned for the gate, or the player has not reached the
	/// gate yet (Unlock below 10 for the first, below 15 for the second). For example, Unlock 12
	/// with enough stars for gate 1 disables Purchase1 but may leave Purchase2 active.
	/// </summary>
	public virtual void CheckForBuyButton()
	{
		Color color;
		Color color2;
		Color color3;
		if (PlayerPrefs.GetInt("UNLOCK_11_15") == 1 || LevelStars.totalStarUpToL10 >= LevelStars.starForGate1 || PlayerPrefs.GetInt("Unlock") < 10)
		{
			Purchase1.gameObject.GetComponent<BoxCollider>().enabled = false;
			// Color is a struct, so each channel is changed on a copy and the copy is written
			// back. The three read-modify-write rounds leave alpha unchanged.
			color = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
			color.r = 0.6f;
			Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color;
			color2 = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
			color2.g = 0.6f;
			Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color2;
			color3 = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
			color3.b = 0.6f;
			Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color3;
		}
		if (PlayerPrefs.GetInt("UNLOCK_16_20") == 1 || LevelStars.totalStarL11To15 >= LevelStars.starForGate2 || PlayerPrefs.GetInt("Unlock") < 15)
		{
			Purchase2.gameObject.GetComponent<BoxCollider>().enabled = false;
			color = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
			color.r = 0.6f;
			Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color;
			color2 = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
			color2.g = 0.6f;
			Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color2;
			color3 = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
			color3.b = 0.6f;
			Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color3;
		}
	}

	/// <summary>
	/// Marks gate 1 cleared in PlayerPrefs, saving at once, and greys out its purchase button.
	/// BuyPack2InActive does the same for gate 2. Start calls them for gates that are already
	/// cleared.
	/// </summary>
	public virtual void BuyPack1InActive()
	{
		PlayerPrefs.SetInt("ClearGate1", 1);
		PlayerPrefs.Save();
		Purchase1.gameObject.GetComponent<BoxCollider>().enabled = false;
		Color color;
		color = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 0.6f;
		Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color;
		Color color2;
		color2 = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
		color2.g = 0.6f;
		Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color2;
		Color color3;
		color3 = Purchase1.gameObject.GetComponent<SpriteRenderer>().color;
		color3.b = 0.6f;
		Purchase1.gameObject.GetComponent<SpriteRenderer>().color = color3;
	}

	public virtual void BuyPack2InActive()
	{
		PlayerPrefs.SetInt("ClearGate2", 1);
		PlayerPrefs.Save();
		Purchase2.gameObject.GetComponent<BoxCollider>().enabled = false;
		Color color;
		color = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
		color.r = 0.6f;
		Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color;
		Color color2;
		color2 = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
		color2.g = 0.6f;
		Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color2;
		Color color3;
		color3 = Purchase2.gameObject.GetComponent<SpriteRenderer>().color;
		color3.b = 0.6f;
		Purchase2.gameObject.GetComponent<SpriteRenderer>().color = color3;
	}

	/// <summary>
	/// Invoked 2 s after the cheat fires. It returns to LevelSelection and grants one extra life.
	/// </summary>
	public virtual void CheatClearLevel()
	{
		Application.LoadLevel("LevelSelection");
		PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + 1);
	}

	/// <summary>
	/// Re-enables a Continue button and restores it to full colour when three conditions hold: the
	/// star total for its gate is met, the player has reached the gate (Unlock at least 10 or 15),
	/// and the gate is not yet cleared. It looks the buttons up itself because it runs from Invoke.
	/// </summary>
	public virtual void LevelContinueButton()
	{
		ContinueBtn1 = GameObject.Find("Continue1");
		ContinueBtn2 = GameObject.Find("Continue2");
		Color color;
		Color color2;
		Color color3;
		Color color4;
		Color color5;
		Color color6;
		if (LevelStars.totalStarUpToL10 >= LevelStars.starForGate1 && PlayerPrefs.GetInt("Unlock") >= 10 && PlayerPrefs.GetInt("ClearGate1") == 0)
		{
			ContinueBtn1.gameObject.GetComponent<BoxCollider>().enabled = true;
			color = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color.r = 1f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color;
			color2 = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color2.g = 1f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color2;
			color3 = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color3.b = 1f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color3;
		}
		if (LevelStars.totalStarL11To15 >= LevelStars.starForGate2 && PlayerPrefs.GetInt("Unlock") >= 15 && PlayerPrefs.GetInt("ClearGate2") == 0)
		{
			ContinueBtn2.gameObject.GetComponent<BoxCollider>().enabled = true;
			color4 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color4.r = 1f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color4;
			color5 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color5.g = 1f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color5;
			color6 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color6.b = 1f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color6;
		}
	}

	/// <summary>
	/// Greys out and disables each Continue button whose click was recorded in Continue1Clicked or
	/// Continue2Clicked. It runs after LevelContinueButton, so a recorded click overrides the
	/// enabling done there.
	/// </summary>
	public virtual void GateOpened()
	{
		ContinueBtn1 = GameObject.Find("Continue1");
		ContinueBtn2 = GameObject.Find("Continue2");
		Color color;
		Color color2;
		Color color3;
		Color color4;
		Color color5;
		Color color6;
		if (PlayerPrefs.GetInt("Continue1Clicked") == 1)
		{
			ContinueBtn1.gameObject.GetComponent<BoxCollider>().enabled = false;
			color = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color.r = 0.6f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color;
			color2 = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color2.g = 0.6f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color2;
			color3 = ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color;
			color3.b = 0.6f;
			ContinueBtn1.gameObject.GetComponent<SpriteRenderer>().color = color3;
		}
		if (PlayerPrefs.GetInt("Continue2Clicked") == 1)
		{
			ContinueBtn2.gameObject.GetComponent<BoxCollider>().enabled = false;
			color4 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color4.r = 0.6f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color4;
			color5 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color5.g = 0.6f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color5;
			color6 = ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color;
			color6.b = 0.6f;
			ContinueBtn2.gameObject.GetComponent<SpriteRenderer>().color = color6;
		}
	}

	/// <summary>
	/// Second half of resume: the Resume branch in FixedUpdate invokes this 3 s later to restart
	/// the level timer. timeScale and the player's Rigidbody2D are also set again here.
	/// </summary>
	public virtual void UnPauseBheem()
	{
		ActiveInactive.isTimer = true;
		Time.timeScale = 1;
		GameObject player;
		player = GameObject.Find("Player");
		player.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	}

	/// <summary>
	/// Picks the largest life bundle the player's coins cover and tags the purchase button Buy5,
	/// Buy3 or Buy1; the click handler then treats a tap on it as that purchase. With costs
	/// 100/300/500 and coinNow 350, the result is Buy3. If even one life is too dear, it hides the
	/// purchase button and shows UseCoin. It runs through Invoke 0.1 s after a popup opens and uses
	/// coinNow from the last click.
	/// </summary>
	public virtual void SetTag()
	{
		GameObject useCoin;
		useCoin = GameObject.Find("Main Camera/Buy/UseCoin");
		if (coinNow >= PlayerPrefs.GetInt("CostLife5"))
		{
			// Tiers are tested from the dearest down, so the first match is the biggest affordable
			// bundle.
			purchaseLife.tag = "Buy5";
			useCoin.SetActive(false);
		}
		else
		{
			if (coinNow >= PlayerPrefs.GetInt("CostLife3"))
			{
				purchaseLife.tag = "Buy3";
				useCoin.SetActive(false);
			}
			else
			{
				if (coinNow >= PlayerPrefs.GetInt("CostLife1"))
				{
					purchaseLife.tag = "Buy1";
					useCoin.SetActive(false);
				}
				else
				{
					Debug.Log("===== SET TAG ELSE");
					if (this.purchaseLife != null)
					{
						this.purchaseLife.SetActive(false);
					}
					if (useCoin != null)
					{
						useCoin.SetActive(true);
					}
				}
			}
		}
	}

	/// <summary>
	/// Same tiering as SetTag, but for the popup shown after a coin purchase. It reads the saved
	/// PlayerScore directly, so the coins just credited count. If one life is unaffordable, the tag
	/// is left unchanged.
	/// </summary>
	public virtual void SetPurchaseTag()
	{
		int playerScore;
		playerScore = PlayerPrefs.GetInt("PlayerScore");
		if (playerScore >= PlayerPrefs.GetInt("CostLife5"))
		{
			purchaseBuy.tag = "PurchaseBuy5";
		}
		else
		{
			if (playerScore >= PlayerPrefs.GetInt("CostLife3"))
			{
				purchaseBuy.tag = "PurchaseBuy3";
			}
			else
			{
				if (playerScore >= PlayerPrefs.GetInt("CostLife1"))
				{
					purchaseBuy.tag = "PurchaseBuy1";
				}
			}
		}
	}

	/// <summary>
	/// Handles the cheat trigger and all click input. Clicks are read only while running in the
	/// editor.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// After three Cheat taps, writes 3 for the current level (scene Level7 writes key Level7),
		// flags the level cleared and schedules CheatClearLevel. cheatTap is not reset here, so
		// this repeats on every fixed step until the next scene's Start zeroes it.
		if (cheatTap >= 3)
		{
			int level;
			level = UnityBuiltins.parseInt(Application.loadedLevelName.Substring(5));
			PlayerPrefs.SetInt("Level" + level, 3);
			CollisionScript.isLevelClear = true;
			Invoke("CheatClearLevel", 2);
		}
		if (Application.isEditor && Input.GetMouseButtonDown(0))
		{
			// Coins are read before the hit is examined, so every affordability check below sees
			// the same balance.
			coinNow = PlayerPrefs.GetInt("PlayerScore");
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			// The ray uses 3D Physics and reaches 100 units, so clickable objects need 3D
			// colliders.
			if (Physics.Raycast(ray, out raycastHit, 100f))
			{
				// Level buttons are tagged with their number and respond only while the player has
				// lives. Tag n needs levelUnlocked of at least n - 1; levels 11 to 15 also need
				// ClearGate1, and 16 to 20 need ClearGate2. Levels 1 to 5 go through PlayAnimation
				// with loadLevelName, and the rest load at once.
				if (RegainLife.checkLifeCount != 0)
				{
					if (raycastHit.collider.tag == "1")
					{
						buttonClickSound.Play();
						loadLevelName = "Level1";
						StartCoroutine(PlayAnimation.playAnim());
					}
					if (raycastHit.collider.tag == "2" && levelUnlocked >= 1)
					{
						buttonClickSound.Play();
						loadLevelName = "Level2";
						StartCoroutine(PlayAnimation.playAnim());
					}
					if (raycastHit.collider.tag == "3" && levelUnlocked >= 2)
					{
						loadLevelName = "Level3";
						StartCoroutine(PlayAnimation.playAnim());
					}
					if (raycastHit.collider.tag == "4" && levelUnlocked >= 3)
					{
						loadLevelName = "Level4";
						StartCoroutine(PlayAnimation.playAnim());
					}
					if (raycastHit.collider.tag == "5" && levelUnlocked >= 4)
					{
						loadLevelName = "Level5";
						StartCoroutine(PlayAnimation.playAnim());
					}
					if (raycastHit.collider.tag == "6" && levelUnlocked >= 5)
					{
						Application.LoadLevel("Level6");
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
					if (raycastHit.collider.tag == "7" && levelUnlocked >= 6)
					{
						Application.LoadLevel("Level7");
					}
					if (raycastHit.collider.tag == "8" && levelUnlocked >= 7)
					{
						Application.LoadLevel("Level8");
					}
					if (raycastHit.collider.tag == "9" && levelUnlocked >= 8)
					{
						Application.LoadLevel("Level9");
					}
					if (raycastHit.collider.tag == "10" && levelUnlocked >= 9)
					{
						Application.LoadLevel("Level10");
					}
					if (raycastHit.collider.tag == "11" && levelUnlocked >= 10 && PlayerPrefs.GetInt("ClearGate1") == 1)
					{
						Application.LoadLevel("Level11");
					}
					if (raycastHit.collider.tag == "12" && levelUnlocked >= 11 && PlayerPrefs.GetInt("ClearGate1") == 1)
					{
						Application.LoadLevel("Level12");
					}
					if (raycastHit.collider.tag == "13" && levelUnlocked >= 12 && PlayerPrefs.GetInt("ClearGate1") == 1)
					{
						Application.LoadLevel("Level13");
					}
					if (raycastHit.collider.tag == "14" && levelUnlocked >= 13 && PlayerPrefs.GetInt("ClearGate1") == 1)
					{
						Application.LoadLevel("Level14");
					}
					if (raycastHit.collider.tag == "15" && levelUnlocked >= 14 && PlayerPrefs.GetInt("ClearGate1") == 1)
					{
						Application.LoadLevel("Level15");
					}
					if (raycastHit.collider.tag == "16" && levelUnlocked >= 15 && PlayerPrefs.GetInt("ClearGate2") == 1)
					{
						Application.LoadLevel("Level16");
					}
					if (raycastHit.collider.tag == "17" && levelUnlocked >= 16 && PlayerPrefs.GetInt("ClearGate2") == 1)
					{
						Application.LoadLevel("Level17");
					}
					if (raycastHit.collider.tag == "18" && levelUnlocked >= 17 && PlayerPrefs.GetInt("ClearGate2") == 1)
					{
						Application.LoadLevel("Level18");
					}
					if (raycastHit.collider.tag == "19" && levelUnlocked >= 18 && PlayerPrefs.GetInt("ClearGate2") == 1)
					{
						Application.LoadLevel("Level19");
					}
					if (raycastHit.collider.tag == "20" && levelUnlocked >= 19 && PlayerPrefs.GetInt("ClearGate2") == 1)
					{
						Application.LoadLevel("Level20");
					}
				}
				// Tags shorter than three characters are parsed as level numbers. A level more
				// than one past the unlocked count plays the locked sound: with levelUnlocked 4,
				// tag 6 (6 > 5) plays it and tag 5 does not.
				int tappedLevel;
				if (raycastHit.collider.tag.Length < 3)
				{
					tappedLevel = int.Parse(raycastHit.collider.tag);
					if (tappedLevel > levelUnlocked + 1)
					{
						BtnSound = Instantiate(lockedLevelSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
				}
				// With no lives left, tapping a reachable level opens the life-purchase popup
				// instead of loading the level. SetTag sets that popup button's tag 0.1 s later.
				if (RegainLife.checkLifeCount == 0 && raycastHit.collider.tag.Length < 3)
				{
					tappedLevel = int.Parse(raycastHit.collider.tag);
					if (tappedLevel <= levelUnlocked + 1)
					{
						levelSelectionPurchase = true;
						Debug.Log("===== SET PurchaseLife false");
						purchaseLife.SetActive(true);
						LevelSelectPurchase.SetLevelSelectionBuy();
						Invoke("SetTag", 0.1f);
					}
				}
				// Plus and Minus move one life at a time between QuickLife.lifeCanBuy and getLife,
				// charging or refunding 100 coins in PlayerScore at once. Buy then adds the chosen
				// lives to Life and resets the count.
				if (QuickLife.lifeAvailable > 0 && QuickLife.minCoinAvailable && raycastHit.collider.tag == "Plus")
				{
					QuickLife.getLife++;
					QuickLife.lifeCanBuy--;
					PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - 100);
				}
				if (QuickLife.getLife > 0 && raycastHit.collider.tag == "Minus")
				{
					QuickLife.getLife--;
					QuickLife.lifeCanBuy++;
					PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") + 100);
				}
				if (QuickLife.getLife > 0 && raycastHit.collider.tag == "Buy")
				{
					PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + QuickLife.getLife);
					QuickLife.getLife = 0;
					raycastHit.collider.gameObject.SetActive(false);
				}
				// The three bundle branches differ only in tag, cost key and life count. Each
				// checks the coinNow snapshot, stores price and lifeBuy, moves coins into lives
				// and reloads the current scene by index, so Start runs again. The Buy tags come
				// from SetTag and the PurchaseBuy tags from SetPurchaseTag.
				if (raycastHit.collider.tag == "Buy1" || raycastHit.collider.tag == "PurchaseBuy1")
				{
					if (coinNow >= PlayerPrefs.GetInt("CostLife1"))
					{
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
						WaitForLifeTimer = false;
						price = PlayerPrefs.GetInt("CostLife1");
						lifeBuy = 1;
						PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - price);
						PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + lifeBuy);
						Application.LoadLevel(Application.loadedLevel);
						isInAppPurchase = false;
					}
				}
				if (raycastHit.collider.tag == "Buy3" || raycastHit.collider.tag == "PurchaseBuy3")
				{
					if (coinNow >= PlayerPrefs.GetInt("CostLife3"))
					{
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
						WaitForLifeTimer = false;
						price = PlayerPrefs.GetInt("CostLife3");
						lifeBuy = 3;
						PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - price);
						PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + lifeBuy);
						Application.LoadLevel(Application.loadedLevel);
						isInAppPurchase = false;
					}
				}
				if (raycastHit.collider.tag == "Buy5" || raycastHit.collider.tag == "PurchaseBuy5")
				{
					if (coinNow >= PlayerPrefs.GetInt("CostLife5"))
					{
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
						WaitForLifeTimer = false;
						price = PlayerPrefs.GetInt("CostLife5");
						lifeBuy = 5;
						PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - price);
						PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + lifeBuy);
						Application.LoadLevel(Application.loadedLevel);
						isInAppPurchase = false;
					}
				}
				Color color;
				Color color2;
				Color color3;
				Color color4;
				Color color5;
				Color color6;
				// Play sends first-time players (ShowInfo "false") straight to Level1 and everyone
				// else to LevelSelection. It is ignored while ExitGame.isQuiting is set or FBbonus
				// is 1.
				if (raycastHit.collider.tag == "PlayBtn" && !ExitGame.isQuiting && PlayerPrefs.GetInt("FBbonus") != 1)
				{
					color = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
					color.r = 1f;
					raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color;
					color2 = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
					color2.g = 1f;
					raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color2;
					color3 = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
					color3.b = 1f;
					raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color3;
					buttonClickSound.Play();
					if (PlayerPrefs.GetString("ShowInfo") == "false")
					{
						loadLevelName = "Level1";
					}
					if (PlayerPrefs.GetString("ShowInfo") == "true")
					{
						loadLevelName = "LevelSelection";
					}
					StartCoroutine(PlayAnimation.playAnim());
				}
				// BackBtn returns to SplashScreen through the animation. When a
				// LevelSelectPurchase popup is open, it reloads LevelSelection instead.
				if (raycastHit.collider.CompareTag("BackBtn") && !LevelSelectPurchase.popUpActive && PlayerPrefs.GetString("ShowInfo") == "true")
				{
					BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
					Destroy((UnityEngine.Object)BtnSound, 0.1f);
					loadLevelName = "SplashScreen";
					StartCoroutine(PlayAnimation.playAnim());
				}
				if (raycastHit.collider.CompareTag("BackBtn") && LevelSelectPurchase.popUpActive && PlayerPrefs.GetString("ShowInfo") == "true")
				{
					BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
					Destroy((UnityEngine.Object)BtnSound, 0.1f);
					Application.LoadLevel("LevelSelection");
				}
				// After Level10 or Level15, or for first-time players, Next returns to
				// LevelSelection, where the gate buttons are. Otherwise it passes Next to
				// PlayAnimation.
				if (raycastHit.collider.tag == "Next")
				{
					if (Application.loadedLevelName.Contains("Level10") || Application.loadedLevelName.Contains("Level15") || PlayerPrefs.GetString("ShowInfo") == "false")
					{
						Application.LoadLevel("LevelSelection");
					}
					else
					{
						loadLevelName = "Next";
						StartCoroutine(PlayAnimation.playAnim());
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
				}
				// SoundOn and Mute change the Mute pref only when it still matches the value read
				// in Start. The audio itself is set from that pref in Start.
				if (raycastHit.collider.tag == "SoundOn")
				{
					if (soundValueCheck == 1)
					{
						PlayerPrefs.SetInt("Mute", 0);
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
				}
				if (raycastHit.collider.tag == "Mute")
				{
					if (soundValueCheck == 0)
					{
						PlayerPrefs.SetInt("Mute", 1);
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
				}
				// From here a single else-if chain runs, so only the first matching tag acts.
				// Cheat taps count only with sound off, the game not paused, and the level neither
				// cleared nor over.
				if (raycastHit.collider.CompareTag("Cheat") && soundValueCheck == 0 && !isPaused && !CollisionScript.isLevelClear && !JumpOnClick.isGameOver)
				{
					cheatTap++;
				}
				else
				{
					if (raycastHit.collider.tag == "Settings" && PlayerPrefs.GetString("ShowInfo") == "true")
					{
						isSettingsPage = true;
						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
						Destroy((UnityEngine.Object)BtnSound, 0.1f);
					}
					else
					{
						if (raycastHit.collider.tag == "SettingBack")
						{
							settingPageBack = true;
							isSettingsPage = false;
						}
						else
						{
							if (raycastHit.collider.tag == "Cart")
							{
								Application.LoadLevel("RegainLife");
							}
							else
							{
								if (raycastHit.collider.tag == "Menu")
								{
									if (Time.timeScale == 0)
									{
										// Leaving through Menu while paused (timeScale 0)
										// subtracts the coins earned this level. timeScale is then
										// restored so the next scene runs.
										PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - CollisionScript.coinThisLevel);
									}
									Time.timeScale = 1;
									isPaused = false;
									loadLevelName = "Menu";
									StartCoroutine(PlayAnimation.playAnim());
									BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
									Destroy((UnityEngine.Object)BtnSound, 0.1f);
								}
								else
								{
									if (raycastHit.collider.tag == "Info")
									{
										BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
										Destroy((UnityEngine.Object)BtnSound, 0.1f);
										settingPageBack = true;
										isSettingsPage = false;
										isInfoPage = true;
									}
									else
									{
										// Refresh has three branches, tried in order. With lives
										// left it restarts through LevelRefresh and adds one to
										// RETRY. Otherwise, if paused, it reloads by scene index.
										// Otherwise, with no lives, it raises the coin popup
										// through SetTag. With lives left the first branch wins
										// even while paused.
										if (raycastHit.collider.tag == "Refresh" && RegainLife.checkLifeCount != 0)
										{
											BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
											Destroy((UnityEngine.Object)BtnSound, 0.1f);
											MenuScript.SetUnPause(MenuScript.REFRESH);
											loadLevelName = "LevelRefresh";
											StartCoroutine(PlayAnimation.playAnim());
											PlayerPrefs.SetInt("RETRY", PlayerPrefs.GetInt("RETRY") + 1);
										}
										else
										{
											if (raycastHit.collider.tag == "Refresh" && isPaused)
											{
												BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
												Destroy((UnityEngine.Object)BtnSound, 0.1f);
												Time.timeScale = 1;
												isPaused = false;
												MenuScript.SetUnPause(MenuScript.REFRESH);
												// loadedLevel is a build index, so loadLevelName
												// becomes a number as text, such as "3".
												loadLevelName = Application.loadedLevel.ToString();
												StartCoroutine(PlayAnimation.playAnim());
											}
											else
											{
												if (raycastHit.collider.tag == "Refresh" && RegainLife.checkLifeCount == 0)
												{
													BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
													Destroy((UnityEngine.Object)BtnSound, 0.1f);
													isUseCoin = true;
													Invoke("SetTag", 0.1f);
													MenuScript.SetUnPause(MenuScript.REFRESH);
												}
												else
												{
													// UseCoin opens the coin store: through
													// LevelSelectPurchase on the level-select screen,
													// and through MenuScript elsewhere.
													if (raycastHit.collider.tag == "UseCoin" && PlayerPrefs.GetInt("Bee7WallShowing") != 1)
													{
														if (Application.loadedLevelName.Contains("LevelSelection"))
														{
															BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
															Destroy((UnityEngine.Object)BtnSound, 0.1f);
															LevelSelectPurchase.SetLevelSectionInApp();
														}
														else
														{
															WaitForLifeTimer = false;
															isUseCoin = false;
															isPurchasing = true;
															MenuScript.SetInApp();
														}
													}
													else
													{
														// Confirm reuses price and lifeBuy from the last
														// bundle tap and compares price with the coinNow
														// snapshot.
														if (raycastHit.collider.tag == "Confirm" && price <= coinNow)
														{
															BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
															Destroy((UnityEngine.Object)BtnSound, 0.1f);
															PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") - price);
															PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + lifeBuy);
															isPurchased = true;
														}
														else
														{
															// Pause stops time and the level timer, and works
															// only while the timer runs and the level is still
															// in play. A second Pause tap resumes at once,
															// whereas Resume below delays the timer.
															if (raycastHit.collider.tag == "Pause" && !isPaused && !CollisionScript.isLevelClear && !JumpOnClick.isGameOver && ActiveInactive.isTimer)
															{
																BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																Destroy((UnityEngine.Object)BtnSound, 0.1f);
																isPaused = true;
																Time.timeScale = 0;
																MenuScript.SetPause();
																ActiveInactive.isTimer = false;
															}
															else
															{
																if (raycastHit.collider.tag == "Pause" && isPaused)
																{
																	BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																	Destroy((UnityEngine.Object)BtnSound, 0.1f);
																	isPaused = false;
																	MenuScript.SetUnPause(MenuScript.RESUME);
																	Time.timeScale = 1;
																	ActiveInactive.isTimer = true;
																}
																else
																{
																	// Resume dims the button, restarts time and frees
																	// the player's Rigidbody2D, but keeps
																	// ActiveInactive.isTimer off for 3 s until
																	// UnPauseBheem runs. Invoke counts scaled time,
																	// which is why timeScale is set to 1 first.
																	if (raycastHit.collider.tag == "Resume" && isPaused)
																	{
																		color4 = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
																		color4.r = 0.6f;
																		raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color4;
																		color5 = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
																		color5.g = 0.6f;
																		raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color5;
																		color6 = raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color;
																		color6.b = 0.6f;
																		raycastHit.collider.gameObject.GetComponent<SpriteRenderer>().color = color6;
																		BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																		Destroy((UnityEngine.Object)BtnSound, 0.1f);
																		isPaused = false;
																		Time.timeScale = 1;
																		MenuScript.SetUnPause(MenuScript.RESUME);
																		playerBheem = GameObject.Find("Player");
																		ActiveInactive.isTimer = false;
																		playerBheem.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
																		Debug.Log("===== UnPauseBheem 1111");
																		Invoke("UnPauseBheem", 3);
																	}
																	else
																	{
																		// ExitYes quits only on the splash screen, through
																		// ExitGame.gameQuit, and returns to LevelSelection
																		// from a level. ExitNo clears ExitGame.isQuiting.
																		if (raycastHit.collider.tag == "ExitYes" && Application.loadedLevelName.Contains("SplashScreen"))
																		{
																			ExitGame.gameQuit = true;
																			BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																			Destroy((UnityEngine.Object)BtnSound, 0.1f);
																		}
																		else
																		{
																			if (raycastHit.collider.tag == "ExitNo" && Application.loadedLevelName.Contains("SplashScreen"))
																			{
																				ExitGame.isQuiting = false;
																				BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																				Destroy((UnityEngine.Object)BtnSound, 0.1f);
																			}
																			else
																			{
																				if (raycastHit.collider.tag == "ExitYes" && Application.loadedLevelName.Contains("Level"))
																				{
																					BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																					Destroy((UnityEngine.Object)BtnSound, 0.1f);
																					Time.timeScale = 1;
																					Application.LoadLevel("LevelSelection");
																				}
																				else
																				{
																					// Closing the info screen sets ShowInfo to "true".
																					// This switches Play to LevelSelection, changes
																					// where Next leads, and enables Back and Settings.
																					if (raycastHit.collider.tag == "InfoClose")
																					{
																						PlayerPrefs.SetString("ShowInfo", "true");
																						BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																						Destroy((UnityEngine.Object)BtnSound, 0.1f);
																					}
																					else
																					{
																						// Each in-app button starts a store purchase for its
																						// GameConstants product, passing a new
																						// OnIabPurchaseFinishedListener each time.
																						if (raycastHit.collider.tag == "InApp1")
																						{
																							BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																							Destroy((UnityEngine.Object)BtnSound, 0.1f);
																							NAZARASDK.IAB.launchPurchaseFlow(GameConstants.IN_APP_CURRENCY_10, new OnIabPurchaseFinishedListener());
																						}
																						else
																						{
																							if (raycastHit.collider.tag == "InApp2")
																							{
																								BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																								Destroy((UnityEngine.Object)BtnSound, 0.1f);
																								NAZARASDK.IAB.launchPurchaseFlow(GameConstants.IN_APP_CURRENCY_20, new OnIabPurchaseFinishedListener());
																							}
																							else
																							{
																								if (raycastHit.collider.tag == "InApp3")
																								{
																									BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																									Destroy((UnityEngine.Object)BtnSound, 0.1f);
																									NAZARASDK.IAB.launchPurchaseFlow(GameConstants.IN_APP_CURRENCY_30, new OnIabPurchaseFinishedListener());
																								}
																								else
																								{
																									if (raycastHit.collider.tag == "NoAd")
																									{
																										BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																										Destroy((UnityEngine.Object)BtnSound, 0.1f);
																										NAZARASDK.IAB.launchPurchaseFlow(GameConstants.IN_APP_NO_ADS, new OnIabPurchaseFinishedListener());
																									}
																									else
																									{
																										// On LevelSelection the popup is handled by
																										// LevelSelectPurchase. Elsewhere the scene reloads
																										// unpaused, with the timer flag cleared.
																										if (raycastHit.collider.CompareTag("CongratsLifeOk"))
																										{
																											if (Application.loadedLevelName.Contains("LevelSelection"))
																											{
																												LevelSelectPurchase.ClickCongratsOK();
																												BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																												Destroy((UnityEngine.Object)BtnSound, 0.1f);
																											}
																											else
																											{
																												Application.LoadLevel(Application.loadedLevel);
																												isPaused = false;
																												MenuScript.SetUnPause(MenuScript.REFRESH);
																												Time.timeScale = 1;
																												WaitForLifeTimer = false;
																											}
																										}
																										else
																										{
																											if (raycastHit.collider.CompareTag("BackToSettings"))
																											{
																												infoPageBack = true;
																												isInfoPage = false;
																											}
																											else
																											{
																												// Level-pack taps only play the click sound here.
																												// The BuyInAppPack tags return early and do nothing
																												// in this handler.
																												if (raycastHit.collider.CompareTag("InAppLevelPack1"))
																												{
																													BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																													Destroy((UnityEngine.Object)BtnSound, 0.1f);
																												}
																												else
																												{
																													if (raycastHit.collider.CompareTag("InAppLevelPack2"))
																													{
																														BtnSound = Instantiate(btnTapSound, raycastHit.collider.gameObject.transform.position, raycastHit.collider.gameObject.transform.rotation);
																														Destroy((UnityEngine.Object)BtnSound, 0.1f);
																													}
																													else
																													{
																														if (raycastHit.collider.CompareTag("BuyInAppPack1"))
																														{
																															return;
																														}
																														else
																														{
																															if (raycastHit.collider.CompareTag("BuyInAppPack2"))
																															{
																																return;
																															}
																															else
																															{
																																// The social buttons first refresh the Network pref.
																																// SendMessage calls checkForNetwork synchronously,
																																// so the pref read next is current. Login and logout
																																// are sent to the FB object only when online.
																																if (raycastHit.collider.CompareTag("FacebookBtn") && PlayerPrefs.GetInt("Bee7WallShowing") != 1)
																																{
																																	GameObject mainCamera;
																																	mainCamera = GameObject.FindWithTag("MainCamera");
																																	mainCamera.SendMessage("checkForNetwork");
																																	if (PlayerPrefs.GetInt("Network") == 1)
																																	{
																																		Facebook.SendMessage("FBLogin");
																																	}
																																}
																																else
																																{
																																	if (raycastHit.collider.CompareTag("Disconnect"))
																																	{
																																		GameObject mainCamera;
																																		mainCamera = GameObject.FindWithTag("MainCamera");
																																		mainCamera.SendMessage("checkForNetwork");
																																		if (PlayerPrefs.GetInt("Network") == 1)
																																		{
																																			Facebook.SendMessage("FBLogout");
																																		}
																																	}
																																	else
																																	{
																																		if (raycastHit.collider.CompareTag("Connect"))
																																		{
																																			GameObject mainCamera;
																																			mainCamera = GameObject.FindWithTag("MainCamera");
																																			mainCamera.SendMessage("checkForNetwork");
																																			if (PlayerPrefs.GetInt("Network") == 1)
																																			{
																																				Facebook.SendMessage("FBLogin");
																																			}
																																		}
																																		else
																																		{
																																			// Setting FBbonus to 2 lifts the Play block that
																																			// applies while it is 1.
																																			if (raycastHit.collider.CompareTag("FacebookBonusOK"))
																																			{
																																				PlayerPrefs.SetInt("FBbonus", 2);
																																			}
																																			else
																																			{
																																				// Continue1 and Continue2 mark their gate cleared
																																				// and save it when the stars suffice, Unlock is at
																																				// least 9 (or 14), and the gate is not cleared yet.
																																				if (raycastHit.collider.CompareTag("Continue1"))
																																				{
																																					if (LevelStars.totalStarUpToL10 >= LevelStars.starForGate1 && PlayerPrefs.GetInt("Unlock") >= 9 && PlayerPrefs.GetInt("ClearGate1") == 0)
																																					{
																																						PlayerPrefs.SetInt("ClearGate1", 1);
																																						PlayerPrefs.Save();
																																					}
																																				}
																																				else
																																				{
																																					if (raycastHit.collider.CompareTag("Continue2"))
																																					{
																																						if (LevelStars.totalStarL11To15 >= LevelStars.starForGate2 && PlayerPrefs.GetInt("Unlock") >= 14 && PlayerPrefs.GetInt("ClearGate2") == 0)
																																						{
																																							PlayerPrefs.SetInt("ClearGate2", 1);
																																							PlayerPrefs.Save();
																																						}
																																					}
																																					else
																																					{
																																						// Credits the gift amount to PlayerScore and flags
																																						// the gift accepted.
																																						if (raycastHit.collider.CompareTag("AcceptGift"))
																																						{
																																							PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") + SantaGiftCoin.valueToAdd);
																																							SantaGiftCoin.giftAccepted = true;
																																						}
																																						else
																																						{
																																							// Opens the store page and, like GetLater, sets
																																							// OpenURLClicked.openURLMenu.
																																							if (raycastHit.collider.CompareTag("OpenURL"))
																																							{
																																								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cbrace&referrer=utm_source=cbtb&utm_medium=interstitial");
																																								OpenURLClicked.openURLMenu = true;
																																							}
																																							else
																																							{
																																								if (raycastHit.collider.CompareTag("GetLater"))
																																								{
																																									OpenURLClicked.openURLMenu = true;
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Completes a coin purchase in steps. It shows the matching success popup and credits
	/// purchasedCoins to PlayerScore. After 0.5 s, SetPurchaseCoinsText fills in the amount, and
	/// 0.1 s after that SetPurchaseTag picks the life bundle. COINS carries the amount across the
	/// delay.
	/// </summary>
	public virtual void CoinPurchaseDone(int purchasedCoins)
	{
		if (Application.loadedLevelName.Contains("LevelSelection"))
		{
			LevelSelectPurchase.SetCoinPurchase();
		}
		else
		{
			MenuScript.SetCoinPurchased();
		}
		PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore") + purchasedCoins);
		COINS = purchasedCoins;
		isPurchasing = false;
		isInAppPurchase = true;
		Invoke("SetPurchaseCoinsText", 0.5f);
	}

	/// <summary>
	/// Writes, for example, "You Have got 200 Coins" into the popup text found under Main
	/// Camera/YouGotLife, then schedules SetPurchaseTag.
	/// </summary>
	public virtual void SetPurchaseCoinsText()
	{
		GameObject descriptionText;
		descriptionText = GameObject.Find("Main Camera/YouGotLife/DescriptionText");
		TextMesh textMesh;
		textMesh = descriptionText.GetComponent<TextMesh>();
		textMesh.text = "You Have got " + COINS + " Coins";
		Invoke("SetPurchaseTag", 0.1f);
	}

	/// <summary>
	/// Moves from the coin-purchase result to the life popup. It raises the coin flag and lets
	/// SetTag pick the bundle 0.1 s later.
	/// </summary>
	public virtual void GetToLife()
	{
		isUseCoin = true;
		isInAppPurchase = false;
		Invoke("SetTag", 0.1f);
	}

	/// <summary>
	/// Records reachability as 1 or 0 in the Network pref; any state other than NotReachable counts
	/// as online. This reports only whether a network route exists, not whether a server answers.
	/// </summary>
	public virtual void checkForNetwork()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			PlayerPrefs.SetInt("Network", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Network", 0);
		}
	}
}
