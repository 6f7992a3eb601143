// Stand-in for the SDK's C# facade (SydaTec.NAZARASDK) and the services behind it: analytics,
// permissions, API init, the game config service, ad mediation, reward merchandise, the user ids,
// in-app billing and the Facebook sign-in. No service is reached: each call logs one line naming
// itself, and a call that takes an observer answers it at once through AndroidJavaProxy.Invoke,
// as the Java side does. Its data (the game config, the store's prices, the sign-in test user, the
// Java statics that AndroidJavaClass.GetStatic serves) come from sdk.json beside the program, or
// from the file named by SDK_STANDIN_FILE. The billing service answers every purchase unpaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace SydaTec
{
	public static class NAZARASDK
	{
		internal static JsonElement Data
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("SDK_STANDIN_FILE");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(AppContext.BaseDirectory, "sdk.json");
				return JsonDocument.Parse(File.ReadAllText(path)).RootElement;
			}
		}

		static void Log(string line) => Debug.Log("[SDK] " + line);

		static AndroidJavaObject Map(string callback)
		{
			var map = new AndroidJavaObject("java.util.HashMap");
			map.Call("put", "network", "stand-in");
			map.Call("put", "callback", callback);
			return map;
		}

		public static class Analytics
		{
			public static void logEvent(string eventName) => Log("Analytics.logEvent " + eventName);
			public static void TDLogEvent(string eventName, Dictionary<string, string> parameters) =>
				Log("Analytics.TDLogEvent " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
			public static bool isEnabled() => true;
		}

		public static class Util
		{
			public static void askPermission(AndroidJavaObject context, AndroidJavaProxy observer)
			{
				Log("Util.askPermission");
				observer.Invoke("onAskPermission", new object[] { true });
			}

			public static bool hasPermissionGranted(string permission)
			{
				Log("Util.hasPermissionGranted " + permission);
				return true;
			}
		}

		public static class Api
		{
			public static void apiInit(AndroidJavaProxy observer)
			{
				Log("Api.apiInit");
				observer.Invoke("onApiInit", new object[] { true, "initialised by the stand-in" });
			}
		}

		public static class AppConfig
		{
			public static string getGameConfig()
			{
				Log("AppConfig.getGameConfig");
				return Data.GetProperty("gameConfig").GetRawText();
			}
		}

		public static class Mediation
		{
			static AndroidJavaProxy video, interstitial;

			public static void init(AndroidJavaObject context, AndroidJavaProxy videoCallback, AndroidJavaProxy interstitialCallback)
			{
				Log("Mediation.init");
				video = videoCallback;
				interstitial = interstitialCallback;
			}

			public static bool isAdReady() => interstitial != null;
			public static bool isVideoAvailable() => video != null;

			public static void showAd()
			{
				Log("Mediation.showAd");
				if (interstitial == null)
					return;
				interstitial.Invoke("onShowAd", new object[] { Map("onShowAd") });
				interstitial.Invoke("onClosed", new object[] { Map("onClosed") });
			}

			public static void showVideo()
			{
				Log("Mediation.showVideo");
				if (video == null)
					return;
				foreach (var callback in new[] { "onShowVideo", "onAdStarted", "onAdFinished", "onClosed" })
					video.Invoke(callback, new object[] { Map(callback) });
			}
		}

		public static class RewardMerchandise
		{
			static string gameId;

			public static void init(AndroidJavaObject context, string id, bool a, bool b)
			{
				Log("RewardMerchandise.init " + id);
				gameId = id;
			}

			public static bool isCampaignsAvailable() { Log("RewardMerchandise.isCampaignsAvailable"); return false; }
			public static string getCampaignsResponse() { Log("RewardMerchandise.getCampaignsResponse"); return "[]"; }

			public static void checkIsUserWinner(AndroidJavaProxy observer)
			{
				Log("RewardMerchandise.checkIsUserWinner " + gameId);
				observer.Invoke("onFailure", new object[] { "", "", 0L });
			}

			public static void isUserWinner(string id, AndroidJavaProxy observer) => NoCampaign("isUserWinner " + id, observer);
			public static void checkIfUserIsLevelBaseWinner(string campaignId, string giftId, string level, AndroidJavaProxy observer) =>
				NoCampaign("checkIfUserIsLevelBaseWinner " + campaignId + " " + giftId + " " + level, observer);
			public static void getLeaderboardRewards(string campaignId, AndroidJavaProxy observer) => NoCampaign("getLeaderboardRewards " + campaignId, observer);
			public static void getLevelBaseRewards(string campaignId, AndroidJavaProxy observer) => NoCampaign("getLevelBaseRewards " + campaignId, observer);

			static void NoCampaign(string call, AndroidJavaProxy observer)
			{
				Log("RewardMerchandise." + call);
				observer.Invoke("onFailure", new object[] { "no campaign" });
			}

			public static void submitWinnerDetails(AndroidJavaProxy observer)
			{
				Log("RewardMerchandise.submitWinnerDetails");
				observer.Invoke("onWinnerDetailsSubmitted", new object[] { false });
			}

			public static void submitWinnerRewardsDetails(string campaignId, string typeGame, string username, string email, string mobile, AndroidJavaProxy observer)
			{
				Log("RewardMerchandise.submitWinnerRewardsDetails " + campaignId + " " + typeGame + " " + username + " " + email + " " + mobile);
				observer.Invoke("onWinnerDetailsSubmitted", new object[] { false });
			}
		}

		public static class IAB
		{
			/// <summary>Unpaid unless a test sets it: only test code makes purchases go through.</summary>
			public static bool paidForTests;

			public class IabResult
			{
				readonly bool success;
				public IabResult(bool success) { this.success = success; }
				public bool isSuccess() => success;
				public bool isFailure() => !success;
				public override string ToString() => "IabResult: " + (success ? "success" : "unpaid");
			}

			public class SkuDetails
			{
				readonly string price;
				public SkuDetails(string price) { this.price = price; }
				public string getPrice() => price;
			}

			public class Inventory
			{
				readonly List<string> skus;
				public Inventory(List<string> skus) { this.skus = skus; }

				/// <summary>The store's price of a queried product (sdk.json names it by the last part of its id).</summary>
				public SkuDetails getSkuDetails(string sku) =>
					skus.Contains(sku) && Data.GetProperty("prices").TryGetProperty(sku.Substring(sku.LastIndexOf('.') + 1), out var p) ? new SkuDetails(p.GetString()) : null;
				/// <summary>
				/// Reports no owned product for any id, whereas a billing inventory reports the
				/// products the user already owns.
				/// </summary>
				public bool hasPurchase(string sku) => false;
			}

			public class Purchase
			{
				readonly string sku;
				public Purchase(string sku) { this.sku = sku; }
				public string getSku() => sku;
			}

			public static void setup(AndroidJavaObject context, string key, AndroidJavaProxy observer)
			{
				Log("IAB.setup");
				observer.Invoke("onIabSetupFinished", new object[] { AndroidJavaObject.Wrap(new IabResult(true)) });
			}

			public static void queryInventory(AndroidJavaObject skuList, AndroidJavaProxy observer)
			{
				var skus = new List<string>();
				for (int i = 0; i < skuList.Call<int>("size"); i++)
					skus.Add(skuList.Call<string>("get", i));
				Log("IAB.queryInventory " + string.Join(", ", skus));
				observer.Invoke("onQueryInventoryFinished", new object[] { AndroidJavaObject.Wrap(new IabResult(true)), AndroidJavaObject.Wrap(new Inventory(skus)) });
			}

			public static void launchPurchaseFlow(string sku, AndroidJavaProxy observer)
			{
				Log("IAB.launchPurchaseFlow " + sku + (paidForTests ? ": paid" : ": unpaid"));
				observer.Invoke("onIabPurchaseFinished", new object[] { AndroidJavaObject.Wrap(new IabResult(paidForTests)), paidForTests ? AndroidJavaObject.Wrap(new Purchase(sku)) : null });
			}
		}

		public static class Facebook
		{
			/// <summary>The sign-in service's user, as the login observer reads it.</summary>
			public class FacebookUser
			{
				public string id, email;
			}

			public static void login(AndroidJavaProxy observer)
			{
				var user = Data.GetProperty("facebookUser");
				Log("Facebook.login");
				observer.Invoke("onUserFetched", new object[] { AndroidJavaObject.Wrap(new FacebookUser { id = user.GetProperty("id").GetString(), email = user.GetProperty("email").GetString() }) });
			}

			public static void logout() => Log("Facebook.logout");
		}

		public static class User
		{
			static string fbId, googleId;
			public static void updateFBId(string id) { fbId = id; Log("User.updateFBId " + fbId); }
			public static void updateGoogleId(string id) { googleId = id; Log("User.updateGoogleId " + googleId); }
		}
	}
}
