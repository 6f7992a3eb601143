using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SdkJobs : GameTest
{
	[Fact]
	public void G14_NSDK_start_saves_the_config_service_values_and_zero_for_missing_keys()
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "{\"gameConfig\": {\"CoinValue\": 25, \"FBOnOff\": false, \"PromoURL\": \"u\"}}");
		Environment.SetEnvironmentVariable("SDK_STANDIN_FILE", file);
		try
		{
			string log = Log(() => { Engine.Build(Scenes.Persistent); Engine.Frame(); });
			Assert.Equal(2, Pref("FirstTime"));
			Assert.Equal(25, Pref("CoinValue"));
			Assert.Equal(0, Pref("FBOnOff"));
			Assert.Equal(0, Pref("LifeTimer"));
			Assert.Equal("\"u\"", PlayerPrefs.GetString("PromoURL"));
			Assert.Contains("Get_GAME_CONFIG", log);
		}
		finally
		{
			Environment.SetEnvironmentVariable("SDK_STANDIN_FILE", null);
			File.Delete(file);
		}
	}
}
