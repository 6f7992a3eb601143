/*
 * Exercises the game's SDK bridge through the GameTest harness. Each test starts a scene, then
 * either calls NSDK methods or invokes Java-side callbacks by method name on AndroidJavaProxy
 * subclasses. It then checks the captured log, PlayerPrefs values or the active scene. Java
 * objects passed to callbacks are small C# classes wrapped with AndroidJavaObject.Wrap, and the
 * game reads their fields and methods back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SydaTec;
using System.IO;
using UnityEngine;
using Xunit;

public class SdkJobs : GameTest
{
	[Fact]
	public void NSDK_start_saves_the_config_service_values_and_zero_for_missing_keys()
	{
		string file = Path.GetTempFileName();
		// The JSON gives CoinValue 25, FBOnOff false and PromoURL "u" and leaves out LifeTimer.
		// The assertions expect false stored as 0 and the absent LifeTimer stored as 0.
		File.WriteAllText(file, "{\"gameConfig\": {\"CoinValue\": 25, \"FBOnOff\": false, \"PromoURL\": \"u\"}}");
		// The environment variable names the temp file, and is set before the scene is built so
		// the game's startup reads it.
		Environment.SetEnvironmentVariable("SDK_STANDIN_FILE", file);
		try
		{
			// Building the persistent scene and running one frame is where the config request
			// happens, so the log must wrap both steps.
			string log = Log(() => { Engine.Build(Scenes.Persistent); Engine.Frame(); });
			Assert.Equal(2, Pref("FirstTime"));
			Assert.Equal(25, Pref("CoinValue"));
			Assert.Equal(0, Pref("FBOnOff"));
			Assert.Equal(0, Pref("LifeTimer"));
			Assert.Equal("u", PlayerPrefs.GetString("PromoURL"));
			Assert.Contains("Get_GAME_CONFIG", log);
		}
		finally
		{
			// Clearing the variable and deleting the file in finally keeps later tests from
			// reading this config, even when an assertion fails.
			Environment.SetEnvironmentVariable("SDK_STANDIN_FILE", null);
			File.Delete(file);
		}
	}

	/// <summary>
	/// GameObject.Find runs again on every use, so the property returns whatever NSDK object exists
	/// when it is read, not one cached from an earlier scene.
	/// </summary>
	static NSDK Nsdk => GameObject.Find("NSDK").GetComponent<NSDK>();

	[Fact]
	public void Analytics_events_of_a_level_on_a_device_reach_the_analytics_service()
	{
		// Marking the application as not running in the editor makes the game take its device path
		// for the analytics calls checked below.
		Application.isEditor = false;
		// The 3.5 second wait lets Level1 reach its level-over popup, whose score and star values
		// appear in the last expected line.
		string log = Log(() => { Start("Level1"); Wait(3.5f); });
		Assert.Contains("Analytics.logEvent LEVEL_LOADED_1", log);
		Assert.Contains("Analytics.logEvent GAME_START", log);
		Assert.Contains("Analytics.TDLogEvent LEVEL_OVER_POPUP Level=1, Score=30, STAR=1", log);
	}

	class Ad
	{
		/// <summary>
		/// The ad-loaded callback reads readiness from the wrapped object through this method, so a
		/// constant true makes the load count as ready.
		/// </summary>
		public bool isAdReady() => true;
	}

	[Fact]
	public void A_finished_rewarded_video_adds_a_life_and_a_closed_interstitial_loads_the_next_level()
	{
		Start("SplashScreen");
		Assert.True(Nsdk.isVideoAvailable() && Nsdk.IsReady());
		Nsdk.ShowVideo();
		// One finished rewarded video is expected to leave the Life pref at 11.
		Assert.Equal(11, Pref("Life"));

		// levelToLoad is set before the interstitial so that closing it switches to that scene on
		// the next frame.
		NSDK.levelToLoad = "LevelSelection";
		Nsdk.SetAdmCompleted(false);
		Assert.True(Nsdk.ShowInterstitial());
		Assert.True(Nsdk.IsAdmCompleted());
		Engine.Frame();
		Assert.Equal("LevelSelection", Scene);

		// Readiness is static on AdCallback: false before any load, then true once onAdLoaded
		// receives an ad whose isAdReady returns true.
		Assert.False(AdCallback.isAdsReady());
		new AdCallback().Invoke("onAdLoaded", new object[] { AndroidJavaObject.Wrap(new Ad()), null });
		Assert.True(AdCallback.isAdsReady());
	}

	[Fact]
	public void Reward_merchandise_calls_reach_the_service_and_answer_their_observers()
	{
		string log = Log(() => Start("SplashScreen"));
		Assert.Contains("RewardMerchandise.init 6", log);
		log = Log(() =>
		{
			Nsdk.checkIsUserWinner();
			Nsdk.isUserWinner("6");
			Nsdk.checkIfUserIsLevelBaseWinner("c", "g", "5");
			Nsdk.getLeaderboardRewards("c");
			Nsdk.getLevelBaseRewards("c");
			Nsdk.submitWinnerDetails();
			Nsdk.submitWinnerRewardsDetails("c", "t", "u", "e", "m");
			Nsdk.onRewardMerchandise(true, "s", "e", 1);
			Nsdk.onRewardMerchandise(false, "s", "e", 1);
		});
		// No campaigns are available, so each winner and rewards query below is expected to fail
		// with "no campaign".
		Assert.False(Nsdk.isCampaignsAvailable());
		Assert.Equal("[]", Nsdk.getCampaignsResponse());
		foreach (var line in new[] { "CheckIfWinnerObserver onFailure", "IsWinnerObserver onFailure no campaign", "LevelBaseWinnerObserver onFailure no campaign",
			"LeaderboardRewardsObserver onFailure no campaign", "LevelBaseRewardsObserver onFailure no campaign", "RewardMerchandise.submitWinnerRewardsDetails c t u e m" })
			Assert.Contains(line, log);
		// Exactly three log lines must start with the winner-details-submitted callback text; the
		// log is split on newlines and each line is checked by prefix.
		Assert.Equal(3, log.Split('\n').Count(l => l.StartsWith("CheckWinnerDetailsSubmitted onWinnerDetailsSubmitted")));
	}

	class Reward
	{
		public int amount;
		public int getVirtualCurrencyAmount() => amount;
	}

	[Fact]
	public void The_game_wall_pays_rewards_and_blocks_the_game_while_it_shows()
	{
		// FIRST_TIME is set before the splash scene starts, so the game does not see a first
		// launch.
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		var wall = new Bee7GameWallManager(null);
		string log = Log(() => wall.Invoke("onGiveReward", new object[] { AndroidJavaObject.Wrap(new Reward { amount = 40 }) }));
		Assert.Equal(40, Pref("PlayerScore"));
		Assert.Contains("BEE7_REWARD RewardCoin=40", log);
		// A reward whose amount is 0 leaves PlayerScore at the 40 from the first reward.
		wall.Invoke("onGiveReward", new object[] { AndroidJavaObject.Wrap(new Reward()) });
		Assert.Equal(40, Pref("PlayerScore"));
		wall.Invoke("onAvailableChange", new object[] { true });
		Assert.Equal(1, Pref("Bee7WallAvailable"));
		wall.Invoke("onAvailableChange", new object[] { false });
		Assert.Equal(0, Pref("Bee7WallAvailable"));

		// While the wall shows, the game turns Mute to 0, and Escape and the Facebook button do
		// nothing. Hiding the wall restores Mute to 1.
		wall.Invoke("onVisibleChange", new object[] { true, true });
		Assert.Equal(1, Pref("Bee7WallShowing"));
		Assert.Equal(0, Pref("Mute"));
		Escape();
		Assert.Null(GameObject.Find("Exit"));
		log = Log(() => Click("FacebookBtn"));
		Assert.DoesNotContain("Facebook.login", log);
		wall.Invoke("onVisibleChange", new object[] { false, true });
		Assert.Equal(0, Pref("Bee7WallShowing"));
		Assert.Equal(1, Pref("Mute"));

		var button = Scenes.Button("Bee7");
		// DragObject moves the button by each touch delta. A Began touch then a Moved touch offset
		// by (5, 2) shifts it by exactly (5, 2).
		Scenes.Make("Drag").AddComponent<DragObject>();
		Vector2 from = button.transform.position;
		Input.SetTouches(new Touch(from, TouchPhase.Began));
		Engine.Frame();
		Input.SetTouches(new Touch(from + new Vector2(5, 2), TouchPhase.Moved));
		Engine.Frame();
		Assert.Equal(from.x + 5, button.transform.position.x);
		Assert.Equal(from.y + 2, button.transform.position.y);
	}

	class GoogleUser
	{
		/// <summary>
		/// The callback reads these fields, and sub "g-42" is the value expected to be saved as the
		/// Google id.
		/// </summary>
		public string name = "Player", email = "player@example.com", sub = "g-42", mAccessToken = "token";
	}

	[Fact]
	public void A_Google_sign_in_saves_the_Google_id_and_reinits_the_API()
	{
		Start("SplashScreen");
		string log = Log(() => new GoogleLoginListener().Invoke("onTokenFetched", new object[] { true, AndroidJavaObject.Wrap(new GoogleUser()), null }));
		Assert.Contains("User.updateGoogleId g-42", log);
		Assert.Contains("Api.apiInit", log);
		Assert.Contains("User name:Player", log);
	}

	[Fact]
	public void CSharpUtil_converts_between_CSharp_and_Java_collections()
	{
		var map = CSharpUtil.getHashMapFromDictionary(new Dictionary<string, string> { { "a", "1" }, { "b", "2" } });
		Assert.Equal("2", map.Call<string>("get", "b"));
		Assert.Equal(new Dictionary<string, string> { { "a", "1" }, { "b", "2" } }, CSharpUtil.getDictionaryFromHashMap(map));
		// A null HashMap converts to an empty dictionary, while a null List converts to null
		// (checked further down).
		Assert.Empty(CSharpUtil.getDictionaryFromHashMap(null));

		// The map mixes int, bool, null, short and string values. The short 7 is read back through
		// the int getter as 7.
		var objects = CSharpUtil.getHashMapFromDictionaryObject(new Dictionary<string, object> { { "n", 5 }, { "f", true }, { "none", null }, { "h", (short)7 }, { "s", "x" } });
		Assert.Equal(5, objects.Call<int>("get", "n"));
		Assert.True(objects.Call<bool>("get", "f"));
		Assert.Equal(7, objects.Call<int>("get", "h"));
		Assert.Equal("x", objects.Call<string>("get", "s"));

		var list = CSharpUtil.getArrayListFromList(new List<string> { "p", "q" });
		Assert.Equal(2, list.Call<int>("size"));
		Assert.Equal("q", list.Call<string>("get", 1));
		Assert.Null(CSharpUtil.getArrayListFromList(null));

		var array = CSharpUtil.javaArrayFromCS(new[] { "u", "v" });
		// The string array is read back through java.lang.reflect.Array.get, index 1 giving "v".
		Assert.Equal("v", new AndroidJavaClass("java.lang.reflect.Array").CallStatic<string>("get", array, 1));

		string log = Log(() => new OnIabSetupFinishedListener().Invoke("onIabSetupFinished", new object[] { AndroidJavaObject.Wrap(new NAZARASDK.IAB.IabResult(true)) }));
		// A successful IAB setup queries inventory for the six product ids, joined with ", " in
		// this order.
		Assert.Contains("IAB.queryInventory " + string.Join(", ", GameConstants.IN_APP_NO_ADS, GameConstants.IN_APP_CURRENCY_10, GameConstants.IN_APP_CURRENCY_20,
			GameConstants.IN_APP_CURRENCY_30, GameConstants.IN_APP_UNLOCK_11_15, GameConstants.IN_APP_UNLOCK_16_20), log);
		log = Log(() =>
		{
			new OnConsumeFinishedListener().Invoke("onConsumeFinished", new object[] { null, AndroidJavaObject.Wrap(new NAZARASDK.IAB.IabResult(true)) });
			new OnConsumeFinishedListener().Invoke("onConsumeFinished", new object[] { null, AndroidJavaObject.Wrap(new NAZARASDK.IAB.IabResult(false)) });
		});
		Assert.Contains("consuming success", log);
		Assert.Contains("Error while consuming", log);
		Assert.Equal("access_token", BeltarixConstants.Auth.ACCESS_TOKEN);
		Assert.Equal("wins", BeltarixConstants.LeaderBoard.LeaderBoardType.WINS);
	}

	[Fact]
	public void Every_other_observer_logs_its_line_when_the_Java_side_calls_it()
	{
		Start("SplashScreen");
		// These types are covered elsewhere in this file, so the reflection sweep skips them.
		var tested = new[] { typeof(AskPermissionObserver), typeof(InitApiObserver), typeof(VideoCallback), typeof(InterstitialCallback), typeof(AdCallback),
			typeof(Bee7GameWallManager), typeof(FacebookLoginObserver), typeof(GoogleLoginListener), typeof(QueryInventoryFinishedListener),
			typeof(OnIabPurchaseFinishedListener), typeof(OnIabSetupFinishedListener), typeof(OnConsumeFinishedListener) };
		var observers = typeof(NSDK).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(AndroidJavaProxy)) && !tested.Contains(t)).ToList();
		// Requiring more than 90 proxies keeps the sweep from passing vacuously when reflection
		// finds few or none.
		Assert.True(observers.Count > 90);
		foreach (var type in observers)
		{
			var proxy = (AndroidJavaProxy)Activator.CreateInstance(type);
			// Only public instance methods declared on the proxy itself are called. Inherited,
			// static, property and event accessor methods are left out.
			foreach (var m in type.GetMethods().Where(m => m.DeclaringType == type && !m.IsStatic && !m.IsSpecialName))
			{
				// Each argument is chosen by parameter type: a wrapped "arg" object for
				// AndroidJavaObject, "arg" for string, true for bool, and otherwise 1 converted to
				// the parameter type.
				object[] args = m.GetParameters().Select(p => p.ParameterType == typeof(AndroidJavaObject) ? AndroidJavaObject.Wrap("arg")
					: p.ParameterType == typeof(string) ? "arg" : p.ParameterType == typeof(bool) ? true : Convert.ChangeType(1, p.ParameterType)).ToArray();
				string log = Log(() => proxy.Invoke(m.Name, args));
				Assert.False(log.Trim().Length == 0, type.Name + "." + m.Name + " logged nothing");
			}
		}
		// a success comes with no error object
		Assert.Contains("onLinkCreated successTrue", Log(() => new LinkCreateCallBack().Invoke("onLinkCreated", new object[] { true, "l", null })));
		Assert.Contains("onInitSession successTrue", Log(() => new DeeplinkCallBack().Invoke("onInitSession", new object[] { true, null, null })));
	}
}
