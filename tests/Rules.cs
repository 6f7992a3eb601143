/*
 * Checks, one branch at a time, the rules the jobs rest on: daily bonus amounts and the 24-hour
 * wait, starting lives, where the splash leads, regained lives, buy offers by coins held, coin
 * values, the Cheat taps, the first gate after level 10, and the run's answers to blocks. Like
 * GameJobs, it sets PlayerPrefs before Start and resets statics such as
 * LevelStars.totalStarUpToL10, which would otherwise carry over from earlier tests. Theory rows
 * cover rules with several cases.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class Rules : GameTest
{
	/// <summary>
	/// Days 2, 3 and 4 pay 100, 300 and 500, and day 5 on pays 1000. Day 8 ticks Tick5, as the
	/// ticks stop at 5, and each payment moves DailyBonusCount on by one.
	/// </summary>
	[Theory]
	[InlineData(2, 100)]
	[InlineData(3, 300)]
	[InlineData(4, 500)]
	[InlineData(5, 1000)]
	[InlineData(8, 1000)]
	public void Daily_bonus_pays_by_the_day_once_24_hours_have_passed(int day, int amount)
	{
		PlayerPrefs.SetInt("DailyBonusCount", day);
		PlayerPrefs.SetString("DailyBonusTime", DateTime.Now.AddHours(-25).ToString());
		Start("DailyBonus");
		Assert.Equal(amount.ToString(), Text("DailyBonusText"));
		Assert.Equal(day + 1, Pref("DailyBonusCount"));
		Assert.True(Shown("Tick" + Math.Min(day, 5)));
	}

	[Fact]
	public void Daily_bonus_is_not_paid_again_within_24_hours()
	{
		PlayerPrefs.SetInt("DailyBonusCount", 3);
		PlayerPrefs.SetString("DailyBonusTime", DateTime.Now.AddHours(-23).ToString());
		Start("DailyBonus");
		Assert.Equal("SplashScreen", Scene);
		Assert.Equal(3, Pref("DailyBonusCount"));
	}

	[Fact]
	public void The_first_scene_gives_the_starting_lives_once()
	{
		// Without Start no Life is preset, so the first scene itself gives 10 lives and sets
		// LastTime. Loading it again leaves the changed count of 4 alone.
		Engine.Build(Scenes.Persistent);
		Engine.LoadScene("DailyBonus");
		Engine.Frame();
		Assert.Equal(10, Pref("Life"));
		Assert.NotEqual("", PlayerPrefs.GetString("LastTime"));
		PlayerPrefs.SetInt("Life", 4);
		Application.LoadLevel("DailyBonus");
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(4, Pref("Life"));

		// on a first run LoadScene may start before NSDK has saved the config's LifeCountNum
		PlayerPrefs.DeleteAll();
		// After DeleteAll, a LoadScene object built alone still gives 10 lives.
		Engine.Build(() => Scenes.Make("LoadScene").AddComponent<LoadScene>());
		Engine.Frame();
		Assert.Equal(10, Pref("Life"));
	}

	[Fact]
	public void A_first_time_player_is_taken_to_Level1_and_an_informed_one_to_the_map()
	{
		// With no ShowInfo, the splash sends the player on to Level1 by itself within 1.6 s and
		// stores FIRST_TIME 1. With ShowInfo "true" it waits, and PlayBtn leads to the map
		// instead.
		Start("SplashScreen");
		Wait(1.6f);
		Assert.Equal("Level1", Scene);
		Assert.Equal(1, Pref("FIRST_TIME"));

		PlayerPrefs.SetString("ShowInfo", "true");
		Application.LoadLevel("SplashScreen");
		Wait(1.6f);
		Assert.Equal("SplashScreen", Scene);
		Click("PlayBtn");
		Wait(0.6f);
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void The_info_popup_closes_by_InfoClose_or_Escape()
	{
		// Escape on the map stores ShowInfo "true" and fades the info popup to alpha 0. After a
		// reload with "false", InfoClose does the same and turns off its own collider.
		Start("LevelSelection");
		Escape();
		Assert.Equal("true", PlayerPrefs.GetString("ShowInfo"));
		Assert.Equal(0f, GameObject.Find("PopUpInfo").GetComponent<SpriteRenderer>().color.a);

		PlayerPrefs.SetString("ShowInfo", "false");
		Application.LoadLevel("LevelSelection");
		Engine.Frame();
		Click("InfoClose");
		Engine.Frame();
		Assert.Equal("true", PlayerPrefs.GetString("ShowInfo"));
		Assert.False(GameObject.Find("InfoClose").GetComponent<SphereCollider>().enabled);
	}

	[Fact]
	public void Escape_leaves_the_Facebook_bonus_popup_alone_and_ExitYes_in_a_level_goes_to_the_map()
	{
		// While FBbonus is 1, Escape opens no Exit dialog. With FBbonus 2, ExitYes inside Level1
		// goes to the map instead of quitting.
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		PlayerPrefs.SetInt("FBbonus", 1);
		Start("SplashScreen");
		Escape();
		Assert.False(Shown("Exit"));

		PlayerPrefs.SetInt("FBbonus", 2);
		Application.LoadLevel("Level1");
		Engine.Frame();
		Escape();
		Click("ExitYes");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void Lives_come_back_up_to_LifeCountNum()
	{
		// After two hours, Life 9 rises only to 10, and T goes back to 0.
		PlayerPrefs.SetInt("Life", 9);
		PlayerPrefs.SetInt("T", 1);
		PlayerPrefs.SetString("LastTime", DateTime.Now.AddHours(-2).ToString());
		Start("LevelSelection");
		Engine.Frame();
		Assert.Equal(10, Pref("Life"));
		Assert.Equal(0, Pref("T"));
	}

	[Theory]
	[InlineData(2500, "Buy5")]
	[InlineData(1500, "Buy3")]
	[InlineData(500, "Buy1")]
	public void The_buy_popup_offers_5_3_or_1_lives_by_the_coins_held(int coins, string offer)
	{
		// With no lives, the Level1 click opens the buy popup, and the UseCoin menu stays closed.
		// The LifePurchase tag follows the coins held: 2500 gives Buy5, 1500 Buy3 and 500 Buy1.
		PlayerPrefs.SetInt("Life", 0);
		PlayerPrefs.SetInt("PlayerScore", coins);
		Start("LevelSelection");
		Click("Level1");
		Assert.True(LevelSelectPurchase.popUpActive);
		Wait(0.2f);
		Assert.Equal(offer, GameObject.Find("LifePurchase").tag);
		Assert.False(Shown("Main Camera/Buy/UseCoin"));
	}

	[Fact]
	public void Coins_of_a_level_already_cleared_are_worth_CoinValue_over_CoinDeviderValue()
	{
		// Unlock 1 marks Level1 as cleared before, so each of its three coins is worth 10 / 5 = 2,
		// 6 in all.
		PlayerPrefs.SetInt("Unlock", 1);
		Start("Level1");
		Wait(3f);
		Assert.Equal(3 * (10 / 5), Pref("PlayerScore"));
	}

	[Fact]
	public void Three_taps_on_Cheat_while_muted_clear_the_level()
	{
		// Mute 0 is the muted state. Two taps change nothing yet; the third clears Level3 with
		// three stars and Unlock 3. 2.1 s later the map shows, with Life raised from 5 to 6.
		PlayerPrefs.SetInt("Mute", 0);
		PlayerPrefs.SetInt("Life", 5);
		Start("Level3");
		Click("Cheat");
		Click("Cheat");
		Assert.Equal(0, Pref("Unlock"));
		Click("Cheat");
		Engine.Frame();
		Assert.Equal(3, Pref("Level3"));
		Assert.Equal(3, Pref("Unlock"));
		Wait(2.1f);
		Assert.Equal("LevelSelection", Scene);
		Assert.Equal(6, Pref("Life"));
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(1, 11)]
	public void Level_11_unlocks_only_through_the_first_gate(int clearGate1, int unlock)
	{
		// With Unlock 10, clearing Level11 raises Unlock to 11 only when ClearGate1 is 1.
		PlayerPrefs.SetInt("Mute", 0);
		PlayerPrefs.SetInt("Unlock", 10);
		PlayerPrefs.SetInt("ClearGate1", clearGate1);
		LevelStars.totalStarUpToL10 = 0;
		Start("Level11");
		for (int i = 0; i < 3; i++)
			Click("Cheat");
		Engine.Frame();
		Assert.Equal(unlock, Pref("Unlock"));
	}

	/// <summary>
	/// Gives levels 1 to unlock two stars each, so n levels make 2n stars at the first gate. It
	/// also zeroes the static star total so stars from earlier tests don't carry over.
	/// </summary>
	static void TwoStarsEach(int unlock)
	{
		PlayerPrefs.SetString("ShowInfo", "true");
		PlayerPrefs.SetInt("Unlock", unlock);
		for (int n = 1; n <= unlock; n++)
			PlayerPrefs.SetInt("Level" + n, 2);
		LevelStars.totalStarUpToL10 = 0;
	}

	[Fact]
	public void Continue1_opens_the_first_gate_once_its_stars_are_reached_and_the_camera_slides_through()
	{
		// Ten levels at two stars reach 20/20: Purchase1 dims to red 0.6 and Continue1's collider
		// turns on. Clicking it stores ClearGate1 1, and within 0.5 s the camera slides from x 105
		// to 110 or more.
		TwoStarsEach(10);
		Start("LevelSelection");
		Wait(1.1f);
		Assert.Equal("20/20", Text("Gate1StarsText"));
		Assert.Equal(0.6f, GameObject.Find("Purchase1").GetComponent<SpriteRenderer>().color.r);
		Assert.True(GameObject.Find("Continue1").GetComponent<BoxCollider>().enabled);
		Assert.Equal(105, Camera.main.transform.position.x);
		Click("Continue1");
		Assert.Equal(1, Pref("ClearGate1"));
		Wait(0.5f);
		Assert.Equal(1, Pref("CamMoveTo11"));
		Assert.True(Camera.main.transform.position.x >= 110);
		Click("Level11");
		Wait(0.6f);
		Assert.Equal("Level11", Scene);
	}

	[Fact]
	public void Continue1_stays_shut_below_the_gates_stars()
	{
		// Nine levels at two stars and Level10 at one make 19/20. Purchase1 keeps full red,
		// Continue1 stores nothing, and Level11 does not open.
		TwoStarsEach(9);
		PlayerPrefs.SetInt("Unlock", 10);
		PlayerPrefs.SetInt("Level10", 1);
		Start("LevelSelection");
		Wait(1.1f);
		Assert.Equal("19/20", Text("Gate1StarsText"));
		Assert.Equal(1f, GameObject.Find("Purchase1").GetComponent<SpriteRenderer>().color.r);
		Click("Continue1");
		Assert.Equal(0, Pref("ClearGate1"));
		Click("Level11");
		Wait(0.6f);
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void The_map_shows_coming_soon_after_level_20_and_BackBtn_returns_to_the_splash()
	{
		// After Level20 has been played, the map shows ComingSoonSign, and BackBtn leads to the
		// splash.
		PlayerPrefs.SetString("ShowInfo", "true");
		Start("Level20");
		Application.LoadLevel("LevelSelection");
		Engine.Frame();
		Engine.Frame();
		Assert.True(Shown("ComingSoonSign"));
		Click("BackBtn");
		Wait(0.6f);
		Assert.Equal("SplashScreen", Scene);
	}

	[Fact]
	public void Next_goes_to_the_next_level_once_informed_but_to_the_map_after_level_10()
	{
		// An informed player goes from Level1 to Level2 by Next. After Level10, cleared with the
		// club, Next goes straight to the map.
		PlayerPrefs.SetString("ShowInfo", "true");
		Start("Level1");
		Wait(3.5f);
		Click("Next");
		Wait(0.6f);
		Assert.Equal("Level2", Scene);

		Application.LoadLevel("Level10");
		Engine.Frame();
		ClubTheEnemy();
		Wait(1);
		Click("Next");
		Assert.Equal("LevelSelection", Scene);
	}

	/// <summary>A tap when the enemy stands 2 units ahead or nearer: the run starts on the level's 102nd frame
	/// at 0.18 a frame, and the enemy, 10.5 ahead, goes 0.1 s after the hit.</summary>
	static void ClubTheEnemy()
	{
		Wait(2.96f);
		Click("Touch");
		Wait(0.2f);
	}

	[Fact]
	public void In_club_levels_a_tap_kills_an_enemy_2_units_ahead_or_nearer()
	{
		// The first tap at 2.2 s swings while the enemy is still too far: the swing flag is up 0.3
		// s later, down 0.2 s after that, and the enemy stays. The second tap, 0.44 s on, is near
		// enough, so the enemy goes and the level clears with all 10 lives kept.
		Start("Level2");
		Wait(2.2f);
		Click("Touch");
		Wait(0.3f);
		Assert.True(Raycast2D.gadaHit);
		Assert.True(Shown("Enemy"));
		Wait(0.2f);
		Assert.False(Raycast2D.gadaHit);
		Wait(0.24f);
		Click("Touch");
		Wait(0.2f);
		Assert.False(Shown("Enemy"));
		Wait(1);
		Assert.True(CollisionScript.isLevelClear);
		Assert.Equal(10, Pref("Life"));
	}

	[Fact]
	public void Escape_accepts_the_Santa_gift()
	{
		// Escape on the clear menu accepts the gift, a random 100 to 499 coins on top of the 30.
		// The popup is gone within 1.1 s.
		Start("Level1");
		Wait(3.5f);
		Escape();
		Assert.Equal(30 + SantaGiftCoin.valueToAdd, Pref("PlayerScore"));
		Assert.InRange(SantaGiftCoin.valueToAdd, 100, 499);
		Wait(1.1f);
		Assert.False(Shown("SantaPopUp"));
	}

	[Fact]
	public void Refresh_while_paused_without_lives_opens_the_buy_popup()
	{
		// With no lives, Refresh in the pause menu sets timeScale back to 1 and opens the buy
		// popup instead of reloading Level1.
		PlayerPrefs.SetInt("Life", 0);
		Start("Level1");
		Wait(2.1f);
		Click("Pause");
		Click("PauseMenu/Refresh");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("Main Camera/Buy"));
		Assert.Equal("Level1", Scene);
	}

	/// <summary>
	/// Places a block named and tagged by tag at x, with a BoxCollider2D that is a trigger or solid
	/// as asked.
	/// </summary>
	static GameObject Block(string tag, float x, bool trigger)
	{
		var go = Scenes.Make(tag, tag: tag, x: x);
		go.AddComponent<BoxCollider2D>().isTrigger = trigger;
		return go;
	}

	[Fact]
	public void The_run_follows_what_the_player_touches()
	{
		// SuperSpeed at x 2.5 and NonEnemy at 9.5 are placed before the run starts.
		Start("Level1");
		Block("SuperSpeed", 2.5f, true);
		Block("NonEnemy", 9.5f, true);
		var player = GameObject.Find("Player");
		Wait(2.4f);
		Assert.Equal(1, Pref("GameStart"));
		Assert.True(Shown("Hint"));
		Assert.Equal("Brown", PlayerPrefs.GetString("PathColor"));
		// A press on Touch makes the player rise, and the next frame moves it 15 × 0.02 = 0.3
		// along x, compared to 3 decimals.
		Input.SetMouse(GameObject.Find("Touch").transform.position, true);
		Engine.Frame();
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y > 0);
		float x = player.transform.position.x;
		Engine.Frame();
		Assert.Equal(x + 15 * 0.02f, player.transform.position.x, 3);
		Wait(0.3f);
		// By 0.3 s later one star is counted and only Star1 shows, the player rises faster than
		// 30, and NonEnemy has been removed.
		Assert.Equal(1, CollisionScript.starCount);
		Assert.True(Shown("Star1") && !Shown("Star2"));
		Assert.True(player.GetComponent<Rigidbody2D>().velocity.y > 30);
		Assert.Null(GameObject.Find("NonEnemy"));
	}

	[Fact]
	public void A_Reverse_block_turns_the_player_round_and_a_Straight_one_back()
	{
		// Unlock 11 with the first gate cleared lets Level13 start, on a green path.
		PlayerPrefs.SetInt("Unlock", 11);
		PlayerPrefs.SetInt("ClearGate1", 1);
		Start("Level13");
		Assert.Equal("Green", PlayerPrefs.GetString("PathColor"));
		// Reverse at x 2 is solid. By 2.4 s the player is turned round: scale x −1 and trail width
		// −1.5. Once Reverse is destroyed, the Straight block at −3 turns the player back, and
		// SpawnStraight shows.
		var reverse = Block("Reverse", 2, false);
		Block("Straight", -3, false);
		var player = GameObject.Find("Player");
		Wait(2.4f);
		Assert.True(JumpOnClick.isReversed);
		Assert.Equal(-1.5f, GameObject.Find("Trail").GetComponent<TrailRenderer>().startWidth);
		Assert.Equal(-1, player.transform.localScale.x);
		UnityEngine.Object.Destroy(reverse);
		Wait(0.5f);
		Assert.False(JumpOnClick.isReversed);
		Assert.Equal(1, player.transform.localScale.x);
		Assert.True(Shown("SpawnStraight"));
	}
}
