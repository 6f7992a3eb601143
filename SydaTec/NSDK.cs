/*
 * Singleton MonoBehaviour that drives SDK startup and keeps game tuning values in PlayerPrefs. On
 * first run, Start writes built-in defaults, then asks for permissions. The permission callback
 * starts API init, and onApiInit then starts ad mediation and overwrites the defaults from the
 * remote game config. The rest of the class wraps ad, video and reward-merchandise calls. It also
 * holds a completion flag that onAdClosed resets before loading levelToLoad. Callers reach the
 * class through the static instance, which stays null until Start runs.
 */
using UnityEngine;
using SydaTec;
using SimpleJSON;
using System.Collections.Generic;

public class NSDK : MonoBehaviour
{
	public static string TAG = "NazUnity";
	/// <summary>
	/// Current Android activity, fetched in Start and passed to every SDK call that needs a
	/// context. It is null before Start.
	/// </summary>
	public static AndroidJavaObject context;

	private static string RM_GAME_ID = "6"; // Your Rewards Merchandise "GAME_ID"
	/// <summary>
	/// Scene name loaded when an interstitial closes. Set it before showing the ad.
	/// </summary>
	public static string levelToLoad;

	/// <summary>
	/// Assigned in Start, not Awake, so Java callbacks that use it must arrive after Start.
	/// </summary>
	public static NSDK instance;
	public static bool showAdsFlag;

	/// <summary>
	/// While true, Start also initializes reward merchandise with RM_GAME_ID.
	/// </summary>
	private bool isRewardOn=true;

	/// <summary>
	/// Starts true. Callers set it false through SetAdmCompleted, and onAdClosed sets it back to
	/// true.
	/// </summary>
	private bool isAdCompleted = true;
	void Awake()
	{
		Debug.Log ("===== NSDK Awake");
		// Keeps this object alive across scene loads, including the load that onAdClosed triggers.
		DontDestroyOnLoad (this); 
	}

	// Use this for initialization
	void Start () 
	{
		Debug.Log("===== NSDK Start");

		// FirstTime is absent only before the first run finishes, so defaults are written once and
		// never overwrite later remote config. The stored 2 only marks the key as present.
		if (PlayerPrefs.HasKey ("FirstTime") == false) {
			SetDefaultJSON ();
			PlayerPrefs.SetInt ("FirstTime", 2);
		}
		// Assigned before askPermission so that AskPermissionObserver can reach this instance when
		// Java answers.
		instance = this;
		AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		context = jclass.GetStatic<AndroidJavaObject>("currentActivity");
		AskPermissionObserver obs = new AskPermissionObserver();
		NAZARASDK.Util.askPermission(context,obs);
		// In-app billing setup runs right after the permission request, without waiting for its
		// answer.
		NAZARASDK.IAB.setup(context, GameConstants.IN_APP_KEY, new OnIabSetupFinishedListener());

		if(isRewardOn){NAZARASDK.RewardMerchandise.init (context, RM_GAME_ID, true, false);}
	}

	/// <summary>
	/// The success flag is not checked, so API init follows whatever the permission result was.
	/// </summary>
	public void onAskPermission(bool success)
	{
		InitApiObserver obs = new InitApiObserver ();
		NAZARASDK.Api.apiInit (obs);
	}

	/// <summary>
	/// The success flag is not checked here either, so mediation starts and the config is read even
	/// after a failed init.
	/// </summary>
	public void onApiInit(bool success, string message){
		Debug.Log ("===== NSDK onApiInit " + success + " " + message);
		Debug.Log ("===== NSDK onApiInit " + success + " " + message);
		NAZARASDK.Mediation.init (context,new VideoCallback (), new InterstitialCallback ());
		instance.getGameConfig();
	}

	public void getGameConfig()
	{
		// Each key below overwrites the default of the same name written by SetDefaultJSON. AsBool
		// and AsInt convert the values, and PromoURL keeps the raw string.
		JSONNode node =  SimpleJSON.JSON.Parse(NAZARASDK.AppConfig.getGameConfig());
		Debug.Log ("===== getGameConfig " + NAZARASDK.AppConfig.getGameConfig() + " COUNT " + node.Count);
		setValues ("isBeltarixSdkOn", node ["isBeltarixSdkOn"].AsBool);
		setValues ("LevelEndAds", node ["LevelEndAds"].AsBool);

		setValues ("ParseTestValue", node ["ParseTestValue"].AsInt);
		setValues ("FBLoginValue", node ["FBLoginValue"].AsInt);
		setValues ("CoinDeviderValue", node ["CoinDeviderValue"].AsInt);
		setValues ("CoinValue", node ["CoinValue"].AsInt);

		setValues ("CostLife1", node ["CostLife1"].AsInt);
		setValues ("CostLife3", node ["CostLife3"].AsInt);
		setValues ("CostLife5", node ["CostLife5"].AsInt);
		setValues ("Gate1Star", node ["Gate1Star"].AsInt);
		setValues ("Gate2Star", node ["Gate2Star"].AsInt);

		setValues ("LifeCountNum", node ["LifeCountNum"].AsInt);
		setValues ("Pack1Value", node ["Pack1Value"].AsInt);
		setValues ("Pack2Value", node ["Pack2Value"].AsInt);
		setValues ("Pack3Value", node ["Pack3Value"].AsInt);


		setValues ("LifeTimer", node ["LifeTimer"].AsInt);
		setValues ("FBOnOff", node ["FBOnOff"].AsBool);
		setValues ("DailyBonusAmt", node ["DailyBonusAmt"].AsInt);

		setValues ("Bee7", node ["Bee7"].AsInt);
		setValues ("Bee7Act", node ["Bee7Act"].AsInt);
		setValues ("Bee7icon", node ["Bee7icon"].AsInt);

		setValues ("PushFullLife", node ["PushFullLife"].AsInt);

        setValues("santaMaxValue", node["santaMaxValue"].AsInt);
        setValues("santaMinValue", node["santaMinValue"].AsInt);

		setValues ("CrossPromo", node ["CrossPromo"].AsInt);
		setValues ("PromoURL", node ["PromoURL"].Value);
		setValues ("PromoHour", node ["PromoHour"].AsInt);

		if(NAZARASDK.Analytics.isEnabled())
		{
			NAZARASDK.Analytics.logEvent("Get_GAME_CONFIG");
		}

		// Writes all keys to disk now rather than at application quit.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Writes a built-in fallback for every key that getGameConfig reads, so the game has values
	/// before any remote config arrives.
	/// </summary>
	public void SetDefaultJSON()
	{
		setValues ("isBeltarixSdkOn", false);
		setValues ("LevelEndAds", true);

		setValues ("ParseTestValue", 50);
		setValues ("FBLoginValue", 1000);
		setValues ("CoinDeviderValue", 5);
		setValues ("CoinValue", 10);

		setValues ("CostLife1", 300);
		setValues ("CostLife3", 1000);
		setValues ("CostLife5", 2000);
		setValues ("Gate1Star", 20);
		setValues ("Gate2Star", 15);

		setValues ("LifeCountNum", 10);
		setValues ("Pack1Value", 2000);
		setValues ("Pack2Value", 5000);
		setValues ("Pack3Value", 10000);

		setValues ("LifeTimer", 300);
		setValues ("FBOnOff", true);
		setValues ("DailyBonusAmt", 1000);

		setValues ("Bee7", 10);
		setValues ("Bee7Act", 1);
		setValues ("Bee7icon", 4);

		setValues ("PushFullLife", 60);

        setValues("santaMaxValue", 500);
        setValues("santaMinValue", 100);

		setValues ("CrossPromo", 1);
		setValues ("PromoURL", "https://play.google.com/store/apps/details?id=com.zenlalio.beltarix.cbrace");
		setValues ("PromoHour", 24);

		PlayerPrefs.Save ();
	}

	/// <summary>
	/// The three overloads choose the storage from the value type: ints as they are, bools as 1 or
	/// 0, and strings as strings.
	/// </summary>
	public void setValues(string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
	}

	public void setValues(string key, bool value)
	{
		// Convert.ToInt32 maps true to 1 and false to 0.
		PlayerPrefs.SetInt (key, System.Convert.ToInt32(value));
	}

	public void setValues(string key, string value)
	{
		PlayerPrefs.SetString (key, value);
	}

	/// <summary>
	/// Returns true even when no ad was ready, so call IsReady first to learn whether an ad can be
	/// shown.
	/// </summary>
	public bool ShowInterstitial()
	{
		NAZARASDK.Mediation.showAd();
		return true;
	}

	public bool IsReady()
	{
		return NAZARASDK.Mediation.isAdReady();
	}

	public void onVideoDownloadCompleted(Dictionary<string, string> dic){}
	/// <summary>
	/// Each finished video adds one life; for example, Life 3 becomes 4.
	/// </summary>
	public void onVideoFinished(Dictionary<string, string> dic){
		PlayerPrefs.SetInt("Life",PlayerPrefs.GetInt("Life")+1);
	}
	public void onVideoClosed(Dictionary<string, string> dic){}
	public void onVideoErrorReceived(Dictionary<string, string> dic){}
	public void onShowVideo(Dictionary<string, string> dic){}
	public void onAdStarted(Dictionary<string, string> dic){}
	public void onAdCompleted(Dictionary<string, string> dic){}
	public void onAdSkipped(Dictionary<string, string> dic){}
	public void onAdLoaded(Dictionary<string, string> dic){}
	public void onAdClicked(Dictionary<string, string> dic){}
	public void onAdErrorReceived(Dictionary<string, string> dic){}
	/// <summary>
	/// Closing an interstitial marks the ad as done and then loads levelToLoad, so a scene change
	/// that waits for an ad happens only after the close.
	/// </summary>
	public void onAdClosed(Dictionary<string,string>  dic)
	{
		isAdCompleted = true;
		Application.LoadLevel (levelToLoad);
	}
	public void onShowAd(Dictionary<string, string> dic){}
	public void onAdRequestSend(Dictionary<string, string> dic){}
	public void onAdOpened(Dictionary<string, string> dic){}

	/// <summary>
	/// Returns whatever the last SetAdmCompleted or onAdClosed call left in the flag.
	/// </summary>
	public bool IsAdmCompleted()
	{
		return isAdCompleted;
	}

	public void SetAdmCompleted(bool flag)
	{
		isAdCompleted = flag;
	}

	public void ShowVideo()
	{
		NAZARASDK.Mediation.showVideo ();
	}

	public bool isVideoAvailable()
	{
		return NAZARASDK.Mediation.isVideoAvailable ();
	}

	void OnApplicationPause(bool pauseStatus)
	{
		Debug.Log ("===== onApplicationPause " + pauseStatus);
	}

	public bool hasPermissionGranted(string permission)
	{
		return NAZARASDK.Util.hasPermissionGranted (permission);
	}

	/// <summary>
	/// A successful check submits winner details at once, using the same callback as
	/// submitWinnerDetails. On failure, the dates and remaining time are not read.
	/// </summary>
	public void onRewardMerchandise(bool success,string startDate,string endDate, long remainingTime)
	{
		if (success)
		{
			NAZARASDK.RewardMerchandise.submitWinnerDetails (new CheckWinnerDetailsSubmitted());
		}
		else
		{
		}
	}
	public void onWinnerDeclared(bool isWinnerDeclared)
	{
		if (isWinnerDeclared)
		{

		}
	}

	/// <summary>
	/// This wrapper and those below pass a new observer on each call, so results come back through
	/// that observer rather than a return value.
	/// </summary>
	public void checkIsUserWinner()
	{
		NAZARASDK.RewardMerchandise.checkIsUserWinner(new CheckIfWinnerObserver());
	}

	public void  submitWinnerDetails(){
		NAZARASDK.RewardMerchandise.submitWinnerDetails(new CheckWinnerDetailsSubmitted());
	}

	public bool  isCampaignsAvailable(){
		return NAZARASDK.RewardMerchandise.isCampaignsAvailable();
	}

	public string  getCampaignsResponse(){
		return NAZARASDK.RewardMerchandise.getCampaignsResponse();
	}

	public void isUserWinner(string gameId)
	{
		// Unlike the Start initialization, this call takes the game id from the caller instead of
		// RM_GAME_ID.
		NAZARASDK.RewardMerchandise.isUserWinner(gameId, new IsWinnerObserver());
	}

	public void checkIfUserIsLevelBaseWinner(string campaignID, string giftId, string level)
	{
		NAZARASDK.RewardMerchandise.checkIfUserIsLevelBaseWinner(campaignID, giftId, level,new LevelBaseWinnerObserver());
	}

	public void getLeaderboardRewards(string campaignId)
	{
		NAZARASDK.RewardMerchandise.getLeaderboardRewards(campaignId, new LeaderboardRewardsObserver());
	}

	public void getLevelBaseRewards(string campaignId)
	{
		NAZARASDK.RewardMerchandise.getLevelBaseRewards(campaignId, new LevelBaseRewardsObserver());
	}

	/// <summary>
	/// Passes the contact details straight through; CheckWinnerDetailsSubmitted only logs the
	/// outcome.
	/// </summary>
	public void submitWinnerRewardsDetails(string campaignId,string type_game,string username,string email,string mobile)
	{
		NAZARASDK.RewardMerchandise.submitWinnerRewardsDetails(campaignId, type_game, username, email, mobile, new CheckWinnerDetailsSubmitted());
	}
}
