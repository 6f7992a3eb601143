/*
 * Plays the game's jobs end to end, as a player would meet them. Each test sets PlayerPrefs before
 * GameTest.Start, so the scene finds them when it loads. It then drives the scene with Click,
 * Escape, Wait and single Engine.Frame calls. It checks the scene name, which objects are shown,
 * texts, animator states and stored ints (Pref gives 0 for a missing key). Statics the game keeps
 * across scenes, such as NAZARASDK.IAB.paidForTests, are put back in a finally, because later
 * tests, run one at a time, would otherwise inherit them.
 */
using SydaTec;
using UnityEngine;
using Xunit;

public class GameJobs : GameTest
{
	/// <summary>
	/// A first-time player (FIRST_TIME 1) is still on the splash after 1 s. So the move to Level1
	/// must come from the PlayBtn click, checked 0.6 s later.
	/// </summary>
	[Fact]
	public void Play_on_the_splash_takes_a_first_time_player_to_Level1()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Wait(1);
		Assert.Equal("SplashScreen", Scene);

		Click("PlayBtn");
		Wait(0.6f);
		Assert.Equal("Level1", Scene);
	}

	/// <summary>
	/// With Spawn "yes" the player stands at x 0 with no score for the first 1.9 s. 1.2 s later it
	/// is past x 5, has taken three coins worth CoinValue each, and Coin1 is gone.
	/// </summary>
	[Fact]
	public void The_running_player_picks_up_coins()
	{
		PlayerPrefs.SetString("Spawn", "yes");
		Start("Level1");
		Wait(1.9f);
		Assert.Equal(0, Pref("PlayerScore"));
		Assert.Equal(0, GameObject.Find("Player").transform.position.x);

		Wait(1.2f);
		Assert.True(GameObject.Find("Player").transform.position.x > 5);
		Assert.Equal(3 * Pref("CoinValue"), Pref("PlayerScore"));
		Assert.Null(GameObject.Find("Coin1"));
		Assert.Equal("SpringBrown", Clip("Spring"));
		// the spawn flicker ends after 3 s
		Assert.Equal(1f, GameObject.Find("Player").GetComponent<SpriteRenderer>().color.a);
	}

	/// <summary>
	/// With a network, Facebook connect pays FBLoginValue at once and shows the 1000-coin popup on
	/// the next frame. OK hides it, a second Connect pays nothing more, and Disconnect stores 2 in
	/// FacebookLogin.
	/// </summary>
	[Fact]
	public void Facebook_connect_pays_the_first_login_bonus_once_and_disconnect_saves_2()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Assert.Equal(0f, GameObject.Find("NoNetwork").GetComponent<SpriteRenderer>().color.a);
		Click("FacebookBtn");
		Assert.Equal(1, Pref("Network"));
		Assert.Equal(1, Pref("FacebookLogin"));
		Assert.Equal(Pref("FBLoginValue"), Pref("PlayerScore"));
		// The popup text and renderer are only set a frame after the click, so one more frame runs
		// before they are read.
		Engine.Frame();
		var popup = GameObject.Find("FacebookBonusText");
		Assert.Equal("You have earned 1000 coins!", popup.GetComponent<TextMesh>().text);
		Assert.True(popup.GetComponent<MeshRenderer>().enabled);

		Click("FacebookBonusOK");
		Engine.Frame();
		Assert.False(popup.GetComponent<MeshRenderer>().enabled);
		Click("Connect");
		Assert.Equal(Pref("FBLoginValue"), Pref("PlayerScore"));
		Click("Disconnect");
		Assert.Equal(2, Pref("FacebookLogin"));
	}

	[Fact]
	public void Without_a_network_nothing_is_sent_and_the_no_network_sign_shows()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		// Reachability is cut after the scene has started, so only the click itself meets the
		// missing network.
		Application.internetReachability = NetworkReachability.NotReachable;
		// Log captures Console output, where Debug.Log writes, to show that no Facebook.login line
		// was printed.
		string log = Log(() => Click("FacebookBtn"));
		Engine.Frame();
		Assert.Equal(0, Pref("Network"));
		Assert.DoesNotContain("Facebook.login", log);
		Assert.Equal(0, Pref("FacebookLogin"));
		Assert.Equal(1f, GameObject.Find("NoNetwork").GetComponent<SpriteRenderer>().color.a);
	}

	/// <summary>
	/// Opens the coin menu from the map. Two frames follow the load request before the map's
	/// buttons are used, then Level1's popup opens, and after 0.2 s UseCoin opens the coin menu.
	/// </summary>
	static void OpenCoinMenuOnTheMap()
	{
		Application.LoadLevel("LevelSelection");
		Engine.Frame();
		Engine.Frame();
		Click("Level1");
		Wait(0.2f);
		Click("UseCoin");
	}

	[Fact]
	public void The_coin_menu_shows_store_prices_and_an_unpaid_purchase_credits_nothing()
	{
		// Life 0 makes the Level1 click open the buy popup, from which the coin menu with store
		// prices is reached. The purchase is unpaid here, so InApp1 logs an error and credits
		// nothing.
		PlayerPrefs.SetInt("Life", 0);
		Start("LevelSelection");
		OpenCoinMenuOnTheMap();
		Assert.Equal(": $1.99", GameObject.Find("UseCoinMenu/R5").GetComponent<TextMesh>().text);
		Assert.Equal(": $6.99", GameObject.Find("UseCoinMenu/R15").GetComponent<TextMesh>().text);
		Assert.NotNull(GameObject.Find("NoAds"));

		string log = Log(() => Click("InApp1"));
		Assert.Contains("Error purchasing", log);
		Assert.Equal(0, Pref("PlayerScore"));
	}

	[Fact]
	public void A_paid_purchase_credits_the_pack_or_removes_the_ads()
	{
		PlayerPrefs.SetInt("Life", 0);
		Start("LevelSelection");
		// A static switch, so it is cleared in finally; otherwise every later test would see
		// purchases as paid.
		NAZARASDK.IAB.paidForTests = true;
		try
		{
			OpenCoinMenuOnTheMap();
			// NoAd stores NO_ADS 1. On reopening, the menu still shows but its NoAds offer is
			// gone.
			Click("NoAd");
			Assert.Equal(1, Pref("NO_ADS"));
			OpenCoinMenuOnTheMap();
			Assert.NotNull(GameObject.Find("UseCoinMenu"));
			Assert.Null(GameObject.Find("NoAds"));

			Click("InApp1");
			// InApp1 credits Pack1Value at once, and 0.6 s later the life popup's text names 2000
			// coins.
			Assert.Equal(Pref("Pack1Value"), Pref("PlayerScore"));
			Wait(0.6f);
			Assert.Equal("You Have got 2000 Coins", GameObject.Find("Main Camera/YouGotLife/DescriptionText").GetComponent<TextMesh>().text);
		}
		finally
		{
			NAZARASDK.IAB.paidForTests = false;
		}
	}

	[Fact]
	public void The_first_daily_bonus_pays_50_coins_after_TapToContinue()
	{
		// With no DailyBonusCount stored, day one shows: Tick1 only and 50 coins. The coins arrive
		// between 3.4 and 3.6 s after TapToContinue, together with the move to the splash.
		Start("DailyBonus");
		Assert.True(Shown("BonusMenu") && Shown("Tick1") && !Shown("Tick2"));
		Assert.Equal("50", Text("DailyBonusText"));
		Wait(3);
		Click("TapToContinue");
		Wait(3.4f);
		Assert.Equal(0, Pref("PlayerScore"));
		Wait(0.2f);
		Assert.Equal(50, Pref("PlayerScore"));
		Assert.Equal("SplashScreen", Scene);
	}

	[Fact]
	public void Settings_and_info_pages_open_and_close_and_the_sound_setting_is_saved()
	{
		// Each page plays its entry clip on opening and its Reverse clip on closing. The splash's
		// BackBtn is at alpha 0 while settings are open and at 1 again after.
		PlayerPrefs.SetString("ShowInfo", "true");
		Start("SplashScreen");
		Click("Settings");
		Engine.Frame();
		Assert.Equal("SettingsBG", Clip("SettingsPageEntry"));
		Assert.True(Shown("SettingsBlackLayer"));
		Assert.Equal(0f, GameObject.Find("BackBtn").GetComponent<SpriteRenderer>().color.a);
		Click("Info");
		Engine.Frame();
		Assert.Equal("InfoPageEntry", Clip("InfoPageEntry"));
		Click("BackToSettings");
		Engine.Frame();
		Assert.Equal("InfoPageReverse", Clip("InfoPageEntry"));
		Click("SettingBack");
		Engine.Frame();
		Assert.Equal("SettingsBGReverse", Clip("SettingsPageEntry"));
		Assert.False(Shown("SettingsBlackLayer"));
		Assert.Equal(1f, GameObject.Find("BackBtn").GetComponent<SpriteRenderer>().color.a);

		Assert.False(AudioListener.pause);
		// SoundOn stores Mute 0, and after the splash reloads the audio is paused and Mute
		// replaces SoundOn. So Mute 0 means sound off, and clicking Mute stores 1.
		Click("SoundOn");
		Assert.Equal(0, Pref("Mute"));
		Application.LoadLevel("SplashScreen");
		Engine.Frame();
		Engine.Frame();
		Assert.True(AudioListener.pause);
		Assert.True(Shown("Mute") && !Shown("SoundOn"));
		Click("Mute");
		Assert.Equal(1, Pref("Mute"));
	}

	[Fact]
	public void Escape_opens_the_quit_dialog_and_ExitYes_quits()
	{
		// The first Escape opens Exit and the second closes it. ExitNo closes it a frame later,
		// and ExitYes calls Application.Quit, seen through quitRequested.
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Escape();
		Assert.True(Shown("Exit"));
		Escape();
		Assert.False(Shown("Exit"));
		Escape();
		Click("ExitNo");
		Engine.Frame();
		Assert.False(Shown("Exit"));
		Escape();
		Click("ExitYes");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void The_map_shows_locks_stars_and_gates_and_opens_unlocked_levels()
	{
		// Unlock 3 opens levels up to 4, so Level4 shows its number and Level5 its lock. Stars 3
		// for Level1 plus 1 for Level2 read 4/20 at the first gate. A click on locked Level5 only
		// spawns LockedLevelSound and stays on the map.
		PlayerPrefs.SetString("ShowInfo", "true");
		PlayerPrefs.SetInt("Unlock", 3);
		PlayerPrefs.SetInt("Level1", 3);
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("PlayerScore", 120);
		Start("LevelSelection");
		Engine.Frame();
		Assert.True(Shown("Level4/4") && !Shown("Level4/Lock4"));
		Assert.True(!Shown("Level5/5") && Shown("Level5/Lock5"));
		Assert.True(Shown("Star13") && Shown("Star21") && !Shown("Star22"));
		Assert.Equal("4/20", Text("Gate1StarsText"));
		Assert.Equal("120", Text("Score"));
		Assert.Equal(40, Camera.main.transform.position.x);

		Click("Level5");
		Assert.Contains(Engine.Live, g => g.name == "LockedLevelSound(Clone)");
		Wait(0.6f);
		Assert.Equal("LevelSelection", Scene);
		Click("Level4");
		Wait(0.6f);
		Assert.Equal("Level4", Scene);
	}

	[Fact]
	public void Touching_the_enemy_costs_a_life_and_this_levels_coins()
	{
		// The Level2 enemy is met within 3.5 s. Life drops from 10 to 9, the 100 coins held stay
		// while the level's own coins are lost, RepetativeFail becomes 1, and the comment sprite
		// is one of two.
		PlayerPrefs.SetInt("PlayerScore", 100);
		Start("Level2");
		Wait(3.5f);
		Assert.True(Shown("FailMenu"));
		Assert.Equal(9, Pref("Life"));
		Assert.Equal(100, Pref("PlayerScore"));
		Assert.Equal(1, Pref("RepetativeFail"));
		Assert.Equal("Coins Lost!", Text("CoinStatusText"));
		string comment = GameObject.Find("DynamicTextMsg").GetComponent<SpriteRenderer>().sprite.name;
		Assert.True(comment == "comment0" || comment == "comment1");
	}

	[Fact]
	public void Reaching_the_flag_clears_the_level_and_saves_stars_and_Unlock()
	{
		// Level1 is cleared with one star, which also sets Unlock 1, and its 30 coins are shown.
		// Accepting the Santa gift adds valueToAdd, and Next leads to the map.
		Start("Level1");
		Wait(3.5f);
		Assert.True(Shown("ClearMenu"));
		Assert.Equal("Victory", Clip("Player"));
		Assert.Equal(1, Pref("Level1"));
		Assert.Equal(1, Pref("Unlock"));
		Assert.Equal(": 30", Text("CoinStatusText"));
		Assert.True(Shown("SantaPopUp"));
		int gift = SantaGiftCoin.valueToAdd;
		Assert.Equal("You Got " + gift + " Coins !!!", Text("SantaDoubleCoinText"));
		Click("AcceptGift");
		Assert.Equal(30 + gift, Pref("PlayerScore"));
		Click("Next");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void Pause_resume_retry_and_menu()
	{
		// Pause sets timeScale 0, and a second Pause sets it back to 1 and the run goes on.
		// ApplicationPause(true) opens the same menu. After Resume, ActiveInactive.isTimer turns
		// on between 2.9 and 3.1 s.
		Start("Level1");
		Wait(2.2f);
		Click("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PauseMenu"));
		Engine.Frame();
		Assert.Equal("Go For Stars! ", Text("CoinStatusText"));
		Click("Pause");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PauseMenu"));
		float x = GameObject.Find("Player").transform.position.x;
		Wait(0.2f);
		Assert.True(GameObject.Find("Player").transform.position.x > x);

		Engine.ApplicationPause(true);
		Assert.True(UIScript.isPaused && Shown("PauseMenu"));
		Click("PauseMenu/Resume");
		Wait(2.9f);
		Assert.False(ActiveInactive.isTimer);
		Wait(0.2f);
		Assert.True(ActiveInactive.isTimer);

		Wait(0.3f);
		Assert.True(Pref("PlayerScore") > 0);
		Click("Pause");
		// Refresh restarts the level: the score goes back to 0, RETRY is 1, and 0.6 s later the
		// player stands at x 0 again.
		Click("PauseMenu/Refresh");
		Assert.Equal(0, Pref("PlayerScore"));
		Assert.Equal(1, Pref("RETRY"));
		Wait(0.6f);
		Assert.Equal(0f, GameObject.Find("Player").transform.position.x);
		Wait(2.2f);
		Click("Pause");
		Click("PauseMenu/Menu");
		Wait(0.6f);
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void Lives_come_back_one_per_LifeTimer_since_LastTime()
	{
		// 700 s since LastTime give back two lives, 7 to 9, already in Start's frame. The wait
		// timer reads 05:00 a frame later.
		PlayerPrefs.SetInt("Life", 7);
		PlayerPrefs.SetInt("T", 1);
		PlayerPrefs.SetString("LastTime", System.DateTime.Now.AddSeconds(-700).ToString());
		Start("Level1");
		Assert.Equal(9, Pref("Life"));
		Engine.Frame();
		Assert.Equal("05:00", Text("WaitTimerText"));

		// A TimeFormat made by hand at 65 s reads, one frame later, as minutes, seconds and
		// hundredths: 01:04:98.
		var countdown = Scenes.Make("Countdown");
		countdown.AddComponent<TextMesh>();
		countdown.AddComponent<TimeFormat>().time = 65;
		Engine.Frame();
		Assert.Equal("01:04:98", Text("Countdown"));
	}

	[Fact]
	public void With_no_lives_Refresh_offers_lives_for_coins()
	{
		// The Level2 fail takes the last life. Refresh then opens the buy popup, whose five lives
		// at 2000 coins take 2500 down to 500 and set Life to 5.
		PlayerPrefs.SetInt("Life", 1);
		PlayerPrefs.SetInt("PlayerScore", 2500);
		Start("Level2");
		Wait(3.5f);
		Assert.Equal(0, Pref("Life"));
		Click("FailMenu/Refresh");
		Assert.True(Shown("Main Camera/Buy/UseCoin"));
		Wait(0.2f);
		Assert.Equal("5", Text("LifeCountText"));
		Assert.Equal(": 2000", Text("LifePriceText"));
		Click("LifePurchase");
		Assert.Equal(500, Pref("PlayerScore"));
		Assert.Equal(5, Pref("Life"));
	}

	[Fact]
	public void Cart_opens_RegainLife_where_quick_lives_cost_100_coins()
	{
		// Plus, Plus, Minus leaves one quick life chosen and takes its price at once: 350 − 100 −
		// 100 + 100 = 250. Buy then raises Life from 2 to 3 and hides itself. With 600 coins,
		// Buy5Lives appears on the next frame.
		PlayerPrefs.SetInt("Life", 2);
		PlayerPrefs.SetInt("PlayerScore", 350);
		Start("LevelSelection");
		Click("Cart");
		Engine.Frame();
		Assert.Equal("RegainLife", Scene);
		Click("Plus");
		Click("Plus");
		Click("Minus");
		Assert.Equal(250, Pref("PlayerScore"));
		Engine.Frame();
		Assert.Equal("1", Text("GetLifeText"));
		Click("Buy");
		Assert.Equal(3, Pref("Life"));
		Assert.False(Shown("Buy"));
		Assert.Empty(Engine.Errors);
		PlayerPrefs.SetInt("PlayerScore", 600);
		Engine.Frame();
		Assert.True(Shown("Buy5Lives"));
	}
}
