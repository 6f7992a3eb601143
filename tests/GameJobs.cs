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
}
