using SydaTec;
using UnityEngine;
using Xunit;

public class GameJobs : GameTest
{
	[Fact]
	public void G02_Play_on_the_splash_takes_a_first_time_player_to_Level1()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Wait(1);
		Assert.Equal("SplashScreen", Scene);

		Click("PlayBtn");
		Wait(0.6f);
		Assert.Equal("Level1", Scene);
	}

	[Fact]
	public void G07_The_running_player_picks_up_coins()
	{
		Start("Level1");
		Wait(1.9f);
		Assert.Equal(0, Pref("PlayerScore"));
		Assert.Equal(0, GameObject.Find("Player").transform.position.x);

		Wait(1.2f);
		Assert.True(GameObject.Find("Player").transform.position.x > 5);
		Assert.Equal(3 * Pref("CoinValue"), Pref("PlayerScore"));
		Assert.Null(GameObject.Find("Coin1"));
	}

	[Fact]
	public void G05_Facebook_connect_pays_the_first_login_bonus_once_and_disconnect_saves_2()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Click("FacebookBtn");
		Assert.Equal(1, Pref("Network"));
		Assert.Equal(1, Pref("FacebookLogin"));
		Assert.Equal(Pref("FBLoginValue"), Pref("PlayerScore"));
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
	public void G05_Without_a_network_nothing_is_sent_and_the_no_network_sign_shows()
	{
		PlayerPrefs.SetInt("FIRST_TIME", 1);
		Start("SplashScreen");
		Application.internetReachability = NetworkReachability.NotReachable;
		string log = Log(() => Click("FacebookBtn"));
		Engine.Frame();
		Assert.Equal(0, Pref("Network"));
		Assert.DoesNotContain("Facebook.login", log);
		Assert.Equal(0, Pref("FacebookLogin"));
		Assert.Equal(1f, GameObject.Find("NoNetwork").GetComponent<SpriteRenderer>().color.a);
	}

	static void OpenCoinMenuOnTheMap()
	{
		Application.LoadLevel("LevelSelection");
		Engine.Frame();
		Engine.Frame();
		Click("Level1");
		Click("UseCoin");
	}

	[Fact]
	public void G13_The_coin_menu_shows_store_prices_and_an_unpaid_purchase_credits_nothing()
	{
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
	public void G13_A_paid_purchase_credits_the_pack_or_removes_the_ads()
	{
		PlayerPrefs.SetInt("Life", 0);
		Start("LevelSelection");
		NAZARASDK.IAB.paidForTests = true;
		try
		{
			OpenCoinMenuOnTheMap();
			Click("InApp1");
			Assert.Equal(Pref("Pack1Value"), Pref("PlayerScore"));
			Wait(0.6f);
			Assert.Equal("You Have got 2000 Coins", GameObject.Find("Main Camera/YouGotLife/DescriptionText").GetComponent<TextMesh>().text);

			OpenCoinMenuOnTheMap();
			Click("NoAd");
			Assert.Equal(1, Pref("NO_ADS"));
			OpenCoinMenuOnTheMap();
			Assert.NotNull(GameObject.Find("UseCoinMenu"));
			Assert.Null(GameObject.Find("NoAds"));
		}
		finally
		{
			NAZARASDK.IAB.paidForTests = false;
		}
	}
}
