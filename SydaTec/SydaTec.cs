/*
 * Implements callback interfaces of an Android Java SDK in C# by subclassing Unity's
 * AndroidJavaProxy, so that Java code can report back when a network, login, notification, reward,
 * match, ad or in-app billing request finishes. Each class passes the fully qualified Java
 * interface name to its base constructor. An instance is then handed to the matching SDK call, and
 * Java invokes the C# method whose name and parameter types match the interface method. Most
 * callbacks do nothing but write to the Unity log. The Google login listener passes the user's ID
 * to User.updateGoogleId and starts API initialization through InitApiObserver, which forwards the
 * result to NSDK.instance and then to its event; the billing setup listener queries inventory for
 * a fixed product list, and the purchase listener turns a completed purchase into PlayerPrefs
 * changes, a message to the main camera and an analytics event.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SydaTec
{
		/// <summary>
		/// The string given to the base constructor names the Java interface this proxy implements;
		/// Unity resolves it when the proxy is constructed, so it has to match the Java name
		/// character for character.
		/// </summary>
		public class GetNotificaitonObserver: AndroidJavaProxy
		{
		    public GetNotificaitonObserver():base("in.co.cc.nsdk.network.observers.GetNotificaitonObserver")
			{
			    Debug.Log("GetNotificaitonObserver constructor");
			}
			
			/// <summary>
			/// Java dispatches to this method by name and by its (bool, string) signature, so
			/// renaming it or changing a parameter type leaves the Java call without a C# target.
			/// </summary>
			public void onNotificationFetched(bool success,string error){

				Debug.Log("onNotificationFetched success:"+ success + " message:"+ error);
			}
		}



		public class GetOpponentsListener: AndroidJavaProxy
		{
		    public GetOpponentsListener():base("in.co.cc.nsdk.network.observers.GetOpponentsListener")
			{
			    Debug.Log("GetOpponentsListener constructor");
			}
			
			/// <summary>
			/// Logs the success flag and the message string exactly as Java passes them; nothing is
			/// stored or forwarded.
			/// </summary>
			public void onOpponentsFetched(bool success,string error){

				Debug.Log("onOpponentsFetched success:"+ success + " message:"+ error);
			}
		}


		public class GetPBAllAchievementsObserver: AndroidJavaProxy
		{
		    public GetPBAllAchievementsObserver():base("in.co.cc.nsdk.network.observers.achievemnts.GetPBAllAchievementsObserver")
			{
			    Debug.Log("GetPBAllAchievementsObserver constructor");
			}
			
			/// <summary>
			/// Java objects other than strings and primitives arrive as AndroidJavaObject; only the
			/// flag and the response string reach the log here.
			/// </summary>
			public void onAchievementsFetched(bool success, AndroidJavaObject pbAppAchievementsArrayList, string response){

				Debug.Log("onAchievementsFetched success:"+ success + " response:"+ response);
			}
		}


		/// <summary>
		/// Uses the same callback name, onAchievementsFetched, as the previous class but implements
		/// a different Java interface, so each instance answers calls made through the interface
		/// named in its own constructor.
		/// </summary>
		public class GetPBUserAchievementsObserver: AndroidJavaProxy
		{
		    public GetPBUserAchievementsObserver():base("in.co.cc.nsdk.network.observers.achievemnts.GetPBUserAchievementsObserver")
			{
			    Debug.Log("GetPBUserAchievementsObserver constructor");
			}
			
			public void onAchievementsFetched(bool success, AndroidJavaObject PBUserAchievementArrayList, string response){
				
				Debug.Log("onAchievementsFetched success:"+ success + " response:"+ response);
			}
		}


		/// <summary>
		/// This class and the reward observers after it share one shape: a (bool, string) callback
		/// whose log line labels the string "message name".
		/// </summary>
		public class GetRewardEventsObserver: AndroidJavaProxy
		{
		    public GetRewardEventsObserver():base("in.co.cc.nsdk.network.observers.GetRewardEventsObserver")
			{
			    Debug.Log("GetRewardEventsObserver");
			}
			
			public void onRewardEventsFetched(bool success,string message){
				Debug.Log("onRewardEventsFetched success:"+ success + " message name:"+ message);
			}
		}


		public class GetRewardObserver: AndroidJavaProxy
		{
		    public GetRewardObserver():base("in.co.cc.nsdk.network.observers.GetRewardObserver")
			{
			    Debug.Log("GetRewardObserver");
			}
			
			public void onRewardFetched(bool success,string message){
				Debug.Log("onRewardFetched success:"+ success + " message name:"+ message);
			}
		}


		public class GetRewardPointsHistoryObserver: AndroidJavaProxy
		{
		    public GetRewardPointsHistoryObserver():base("in.co.cc.nsdk.network.observers.GetRewardPointsHistoryObserver")
			{
			    Debug.Log("GetRewardPointsHistoryObserver");
			}
			
			public void onRewardPointsHistoryFetched(bool success,string message){
				Debug.Log("onRewardPointsHistoryFetched success:"+ success + " message name:"+ message);
			}
		}


		public class GetRewardProductsObserver: AndroidJavaProxy
		{
		    public GetRewardProductsObserver():base("in.co.cc.nsdk.network.observers.GetRewardProductsObserver")
			{
			    Debug.Log("GetRewardProductsObserver");
			}
			
			public void onRewardProductsFetched(bool success,string message){
				Debug.Log("onRewardProductsFetched success:"+ success + " message name:"+ message);
			}
		}


		
		public class GetRewardPurchaseHistoryObserver: AndroidJavaProxy
		{
		    public GetRewardPurchaseHistoryObserver():base("in.co.cc.nsdk.network.observers.GetRewardPurchaseHistoryObserver")
			{
			    Debug.Log("GetRewardPurchaseHistoryObserver");
			}
			
			public void onRewardPurchaseHistoryFetched(bool success,string message){
				Debug.Log("onRewardPurchaseHistoryFetched success:"+ success + " message name:"+ message);
			}
		}


		
		public class GetRewardStoresObserver: AndroidJavaProxy
		{
		    public GetRewardStoresObserver():base("in.co.cc.nsdk.network.observers.GetRewardStoresObserver")
			{
			    Debug.Log("GetRewardStoresObserver");
			}
			
			public void onRewardStoresFetched(bool success,string message){
				Debug.Log("onRewardStoresFetched success:"+ success + " message name:"+ message);
			}
		}



		public class GetTurnBasedMatchObserver: AndroidJavaProxy
		{
		    public GetTurnBasedMatchObserver():base("in.co.cc.nsdk.network.observers.GetTurnBasedMatchObserver")
			{
			    Debug.Log("GetTurnBasedMatchObserver constructor");
			}
			
			/// <summary>
			/// Logs the flag and response string; the AndroidJavaObject parameter has to stay in
			/// the signature for Java's call to match this method.
			/// </summary>
			public void onMatchesFetched(bool success,AndroidJavaObject matchResponse, string response){

				Debug.Log("onMatchesFetched success:"+ success + " response:"+ response);
			}
		}


		public class GetUserAchievementsObserver: AndroidJavaProxy
		{
		    /// <summary>
		    /// The interface sits in a challenge sub-package, unlike the achievement observers
		    /// above, so moving it between packages on the Java side means changing this string.
		    /// </summary>
		    public GetUserAchievementsObserver():base("in.co.cc.nsdk.network.observers.challenge.GetUserAchievementsObserver")
			{
			    Debug.Log("GetUserAchievementsObserver constructor");
			}
			
			public void onUserAchievementsFetched(bool success,AndroidJavaObject userAchievementModelsArrayList, string message)
		    {
				Debug.Log("onUserAchievementsFetched success:"+ success + " message:"+ message);
			}
		}





		/// <summary>
		/// Receives the Google sign-in result; on success it passes the user's ID into the SDK and
		/// starts API initialization, chaining to InitApiObserver.
		/// </summary>
		public class GoogleLoginListener: AndroidJavaProxy
		{
		    public GoogleLoginListener():base("in.co.cc.nsdk.network.observers.GoogleLoginListener")
			{
			    Debug.Log("GoogleLoginListener constructor");
			}
			
			public void onTokenFetched(bool success,AndroidJavaObject gUser,AndroidJavaObject error)
			{
				// Stays null unless sign-in succeeded with a user object; string concatenation
				// then prints it as empty text in the log below.
				string userName = null;
				if(success && gUser != null)
				{
					// Get<string> reads Java fields by name rather than calling getters, so these
					// names must match fields declared on the Java user object.
					userName = gUser.Get<string>("name");
					string email = gUser.Get<string>("email");
					// The "sub" field supplies the value handed to updateGoogleId below.
					string googleId = gUser.Get<string>("sub");
					string token = gUser.Get<string>("mAccessToken");
					NAZARASDK.User.updateGoogleId(googleId);
					// The ID is updated before initialization is requested; this fresh
					// InitApiObserver has no event subscribers, so its result reaches
					// NSDK.instance.onApiInit alone.
					NAZARASDK.Api.apiInit(new InitApiObserver());
				}
			    // error is a Java object, so the log shows its string form; on failure userName
			    // appears empty.
			    Debug.Log("onTokenFetched success:" + success + " message:" + error + " User name:" + userName);
			}
			
		    
		}





		public class GoogleTokenValidObserver: AndroidJavaProxy
		{
		    public GoogleTokenValidObserver():base("in.co.cc.nsdk.network.observers.GoogleTokenValidObserver")
			{
			    Debug.Log("GoogleTokenValidObserver constructor");
			}
			
			public void onTokenVerified(bool success,string error){
				Debug.Log("onTokenVerified Success:" + success + "Error:" + error);
			}
		}



		public class IncrementObserver: AndroidJavaProxy
		{
		    public IncrementObserver():base("in.co.cc.nsdk.network.observers.achievemnts.IncrementObserver")
			{
			    Debug.Log("IncrementObserver constructor");
			}
			
			/// <summary>
			/// Only the flag and response string are logged; the middle argument is kept so the
			/// signature matches the Java interface.
			/// </summary>
			public void onIncremented(bool success, AndroidJavaObject a, string response){

				Debug.Log("onIncremented success:"+ success + " response:"+ response);
			}
		}


		/// <summary>
		/// Bridges the SDK's initialization result back into C#: each onApiInit call goes first to
		/// NSDK.instance and then to any handlers added to onApiInitCalled.
		/// </summary>
		public class InitApiObserver: AndroidJavaProxy
		{
			public delegate void ApiInit(bool success, string message);
            /// <summary>
            /// Subscribers must be attached before the instance is passed to the SDK, since the
            /// result is delivered per Java call and is not stored for later subscribers.
            /// </summary>
            public event ApiInit onApiInitCalled;
		    public InitApiObserver():base("in.co.cc.nsdk.network.observers.InitApiObserver")
			{
			    Debug.Log("InitApiObserver constructor");
			}

			public void onApiInit(bool success,string message){
				Debug.Log("onAPiInit success:" + success +" message:" + message);
                // NSDK.instance is notified before the event, so its handling runs ahead of any
                // subscriber.
                NSDK.instance.onApiInit(success, message);
                // With no subscribers the event field is null and invoking it would throw; the
                // check makes subscribing optional.
                if (onApiInitCalled != null) {
                    onApiInitCalled(success, message);
                }
			}


		}






		/// <summary>
		/// This and the other observers bound to the same rewards package use separate onSuccess
		/// and onFailure callbacks carrying one string each, instead of a success flag.
		/// </summary>
		public class IsWinnerObserver: AndroidJavaProxy
		{
		    public IsWinnerObserver():base("com.beltarix.rewardsmodule.IsWinnerObserver")
			{
			    Debug.Log("IsWinnerObserver constructor");
			}
			
			public void onSuccess(string message)
			{

				Debug.Log("IsWinnerObserver onSuccess " + message);
			}

			public void onFailure(string message){

				Debug.Log("IsWinnerObserver onFailure " + message);
			}
		}




		public class JoinTurnBasedMatchObserver: AndroidJavaProxy
		{
		    public JoinTurnBasedMatchObserver():base("in.co.cc.nsdk.network.observers.JoinTurnBasedMatchObserver")
			{
			    Debug.Log("JoinTurnBasedMatchObserver constructor");
			}
			
			public void onMatchJoined(bool success,AndroidJavaObject turnBasedMatchResponse, string response)
			{
				Debug.Log("onMatchJoined success:"+ success + " response:"+ response);
			}
		}



		public class LeaderboardRewardsObserver: AndroidJavaProxy
		{
		    public LeaderboardRewardsObserver():base("com.beltarix.rewardsmodule.LeaderboardRewardsObserver")
			{
			    Debug.Log("LeaderboardRewardsObserver constructor");
			}
			
			public void onSuccess(string message)
			{
				
				Debug.Log("LeaderboardRewardsObserver onSuccess " + message);
			}
			
			public void onFailure(string message){
				
				Debug.Log("LeaderboardRewardsObserver onFailure " + message);
			}
		}


		public class LeagueResultsObserver: AndroidJavaProxy
		{
		    public LeagueResultsObserver():base("in.co.cc.nsdk.network.observers.LeagueResultsObserver")
			{
			    Debug.Log("LeagueResultsObserver constructor");
			}
			
			/// <summary>
			/// The result arrives as a single string rather than a Java object; this method only
			/// logs it.
			/// </summary>
			public void onLeagueResultsFetched(bool success,string message){
				Debug.Log("onLeagueResultsFetched success:"+ success + " message:"+ message);
			}
		}


		public class LeagueTimeRemainObserver: AndroidJavaProxy
		{
		    public LeagueTimeRemainObserver():base("in.co.cc.nsdk.network.observers.LeagueTimeRemainObserver")
			{
			    Debug.Log("LeagueTimeRemainObserver constructor");
			}
			
			public void onLeagueTimeDetailsFetched(bool success,string message){
				Debug.Log("onLeagueTimeDetailsFetched success:"+ success + " message:"+ message);
			}
		}


		/// <summary>
		/// Unlike its neighbours, this constructor writes no log line, so creating the observer
		/// leaves no trace in the log.
		/// </summary>
		public class LeaveTurnBasedMatchObserver: AndroidJavaProxy
		{
		    public LeaveTurnBasedMatchObserver():base("in.co.cc.nsdk.network.observers.LeaveTurnBasedMatchObserver")
			{
			    
			}
			
			public void onMatchLeft(bool success, string response)
			{

				Debug.Log("onMatchLeft success:"+ success + " response:"+ response);
			}
		}





		/// <summary>
		/// Same success/failure pair as IsWinnerObserver, bound to a different interface of the
		/// rewards package.
		/// </summary>
		public class LevelBaseRewardsObserver: AndroidJavaProxy
		{
		    public LevelBaseRewardsObserver():base("com.beltarix.rewardsmodule.LevelBaseRewardsObserver")
			{
			    Debug.Log("LevelBaseRewardsObserver constructor");
			}
			
			public void onSuccess(string message)
			{
				
				Debug.Log("LevelBaseRewardsObserver onSuccess " + message);
			}
			
			public void onFailure(string message){
				
				Debug.Log("LevelBaseRewardsObserver onFailure " + message);
			}
		}


		public class LevelBaseWinnerObserver: AndroidJavaProxy
		{
		    public LevelBaseWinnerObserver():base("com.beltarix.rewardsmodule.LevelBaseWinnerObserver")
			{
			    Debug.Log("LevelBaseWinnerObserver constructor");
			}
			
			public void onSuccess(string message)
			{
				
				Debug.Log("LevelBaseWinnerObserver onSuccess " + message);
			}
			
			public void onFailure(string message){
				
				Debug.Log("LevelBaseWinnerObserver onFailure " + message);
			}
		}




		/// <summary>
		/// The three match-turn observers below take a (bool, AndroidJavaObject, string) callback;
		/// Java's boolean, object and String map to these C# types in this order.
		/// </summary>
		public class MatchGetTurnObserver: AndroidJavaProxy
		{
		    public MatchGetTurnObserver():base("in.co.cc.nsdk.network.observers.match.MatchGetTurnObserver")
			{
			    Debug.Log("MatchGetTurnObserver constructor");
			}
			
			public void onGetTurn(bool success,AndroidJavaObject matchResponse, string response){

				Debug.Log("onGetTurn success:"+ success + " response:"+ response);
			}
		}


		public class MatchLeaveTurnObserver: AndroidJavaProxy
		{
		    public MatchLeaveTurnObserver():base("in.co.cc.nsdk.network.observers.match.MatchLeaveTurnObserver")
			{
				Debug.Log("MatchLeaveTurnObserver constructor");
			}
			
			public void onLeave(bool success,AndroidJavaObject matchResponse, string response)
			{
				Debug.Log("onLeave success:"+ success + " response:"+ response);
			}
		}


		public class MatchTurnObserver: AndroidJavaProxy
		{
		    public MatchTurnObserver():base("in.co.cc.nsdk.network.observers.match.MatchTurnObserver")
			{
			    Debug.Log("MatchTurnObserver constructor");
			}
			
			public void onTurn(bool success,AndroidJavaObject matchResponse, string response){

				Debug.Log("onTurn success:"+ success + " response:"+ response);
			}
		}



		public class NativeGoogleLoginInternalTokenListener: AndroidJavaProxy
		{
		    /// <summary>
		    /// The "$" marks an interface nested inside a Java class, which is how nested types are
		    /// named when resolved through JNI.
		    /// </summary>
		    public NativeGoogleLoginInternalTokenListener():base("in.co.cc.nsdk.social.NativeGoogleLoginManager$InternalTokenListener")
			{
			    Debug.Log("GoogleInternalTokenListener constructor");
			}
			
			public void tokenFetchedInternal(bool success,AndroidJavaObject gUsers,AndroidJavaObject error)
			{
				Debug.Log("tokenFetchedInternal Success:" + success + "Error:" + error);
			}
		}



		public class NativeGoogleLoginManagerSingleSignOnListener: AndroidJavaProxy
		{
		    /// <summary>
		    /// Also a nested interface, here inside the single-sign-on manager class, referenced by
		    /// its binary name with "$".
		    /// </summary>
		    public NativeGoogleLoginManagerSingleSignOnListener():base("in.co.cc.nsdk.social.google2.NativeGoogleLoginManagerSSO$SingleSignOnListener")
			{
			    Debug.Log("GoogleLoginManagerSingleSignOnListener constructor");
			}
			
			public void onSignIn(bool success,AndroidJavaObject gUser, string error)
			{
				Debug.Log("onSignIn Success:" + success + "Error:" + error);
			}
		}



		public class NativeGoogleLoginTokenValidObserver: AndroidJavaProxy
		{
		    public NativeGoogleLoginTokenValidObserver():base("in.co.cc.nsdk.social.NativeGoogleLoginManager$TokenValidObserver")
			{
			    Debug.Log("GoogleTokenValidObserver constructor");
			}
			
			public void onValidityConfirm(bool success,AndroidJavaObject gUsers, string error){
				Debug.Log("onValidityConfirm Success:" + success + "Error:" + error);
			}
		}








		/// <summary>
		/// Receives video ad events; all seven callbacks only log, and those without parameters
		/// still need their exact Java names to be called.
		/// </summary>
		public class BeltarixPokktCallBacks: AndroidJavaProxy
		{
		    public BeltarixPokktCallBacks():base("in.co.cc.nsdk.ad.pokkt.BeltarixPokktCallBacks")
			{
			    Debug.Log("BeltarixPokktCallBacks constructor");
			}
			
			/// <summary>
			/// A Java float parameter maps to C# float; declaring double here would break the
			/// signature match.
			/// </summary>
			public void onDownloadCompleted(float v){
				Debug.Log("onDownloadCompleted :" + v);
			}
			
			
			public void onDownloadFailed(string s){
				Debug.Log("onDownloadFailed :" + s);
			}
			
			public void onVideoClosed(bool b){
				Debug.Log("onVideoClosed :" + b);
			}
			
			public void onVideoCompleted()
			{
				Debug.Log("onVideoCompleted");
			}
			
			public void onVideoDisplayed()
			{
				Debug.Log("onVideoDisplayed");
			}
			
			/// <summary>
			/// Only the event name is logged; the Java response object is not inspected.
			/// </summary>
			public void onVideoGratified(AndroidJavaObject videoResponse)
			{
				Debug.Log("onVideoGratified");
			}
			
			public void onVideoSkipped(){
				Debug.Log("onVideoSkipped :");
			}
			
		}



		public class NearByObserver: AndroidJavaProxy
		{
		    public NearByObserver():base("in.co.cc.nsdk.network.observers.NearByObserver")
			{
			    Debug.Log("NearByObserver constructor");
			}
			
			public void onNearByFetched(bool success, string nearByData)
			{
				Debug.Log("NearByObserver success:"+ success+ " message:"+ nearByData);
			}
		}


		public class NotificationSubscribeObserver: AndroidJavaProxy
		{
		    public NotificationSubscribeObserver():base("in.co.cc.nsdk.network.observers.NotificationSubscribeObserver")
			{
			    Debug.Log("NotificationSubscribeObserver constructor");
			}
			
			public void onTopicSubscribed(bool success,string message){

				Debug.Log("onTopicSubscribed success:"+ success + " message:"+ message);
			}
		}


		public class NotificationToggleListener: AndroidJavaProxy
		{
		    public NotificationToggleListener():base("in.co.cc.nsdk.network.observers.NotificationToggleListener")
			{
			    Debug.Log("NotificationToggleListener constructor");
			}
			
			/// <summary>
			/// The interface passes two booleans and then a string, so the parameter order here has
			/// to follow it.
			/// </summary>
			public void onNotificationToggle(bool success,bool isEnable,string message){
		        Debug.Log("onNotificationToggle success:"+ success +" isEnable " + isEnable  + " message:"+ message);
		    }
		}


		public class NotificationUnSubscribeObserver: AndroidJavaProxy
		{
		    public NotificationUnSubscribeObserver():base("in.co.cc.nsdk.network.observers.NotificationUnSubscribeObserver")
			{
			    Debug.Log("NotificationUnSubscribeObserver constructor");
			}
			
			public void onTopicUnSubscribed(bool success,string message)
			{
				Debug.Log("onTopicUnSubscribed success:"+ success + " message:"+ message);
			}
		}


		/// <summary>
		/// Handles the end of a single in-app purchase consumption, branching on the Java result
		/// object.
		/// </summary>
		public class OnConsumeFinishedListener: AndroidJavaProxy
		{

		    public OnConsumeFinishedListener():base("in.co.cc.nsdk.network.observers.GoogleIAB.OnConsumeFinishedListener")
			{
			    Debug.Log("OnConsumeFinishedListener constructor");
			}

			public void onConsumeFinished(AndroidJavaObject purchase, AndroidJavaObject result)
			{
				Debug.Log("onConsumeFinished. Purchase: " + purchase + ", result: " + result);

				// isSuccess is called on the Java result object; if Java passes null for result,
				// this call throws before the success or error line is logged.
				if (result.Call<bool>("isSuccess")) {
				    Debug.Log("consuming success: " + result);
					
				}
				else {
					Debug.Log("Error while consuming: " + result);
				}
				
				// Logged on both branches, marking the end of the consumption callback.
				Debug.Log("End consumption flow.");

			}
		}



		public class OnConsumeMultiFinishedListener: AndroidJavaProxy
		{
		    public OnConsumeMultiFinishedListener():base("in.co.cc.nsdk.network.observers.GoogleIAB.OnConsumeMultiFinishedListener")
			{
			    Debug.Log("OnConsumeMultiFinishedListener constructor");
			}
			
			/// <summary>
			/// Receives the Java lists of purchases and results and logs only that the callback
			/// fired.
			/// </summary>
			public void onConsumeMultiFinished(AndroidJavaObject purchasesList,AndroidJavaObject resultsList)
			{
				Debug.Log("onConsumeMultiFinished");
				
			}
		}




		/// <summary>
		/// Applies the effect of a completed purchase in game: records an ad-free flag or credits
		/// coins, and reports the purchase as an analytics event.
		/// </summary>
		public class OnIabPurchaseFinishedListener: AndroidJavaProxy
		{

			/// <summary>
			/// Scene object and component looked up once in the constructor and reused by every
			/// purchase callback.
			/// </summary>
			GameObject Flurry;
			FlurryScript fScript;


		    public OnIabPurchaseFinishedListener():base("in.co.cc.nsdk.network.observers.GoogleIAB.OnIabPurchaseFinishedListener")
			{
			    Debug.Log("===== OnIabPurchaseFinishedListener constructor");
				// GameObject.Find returns null when no active object has this name, and the next
				// line would then throw, so an active object named "Flurry" carrying a
				// FlurryScript must exist before this listener is created.
				Flurry = GameObject.Find("Flurry");
				fScript = Flurry.GetComponent<FlurryScript>();
			}

			
			public void onIabPurchaseFinished(AndroidJavaObject iabresult,AndroidJavaObject purchaseinfo)
			{
				Debug.Log("===== onIabPurchaseFinished");
				
				// isFailure is checked first; a failed purchase is only logged and nothing else
				// changes.
				if (iabresult.Call<bool>("isFailure")) {
					Debug.Log("===== Error purchasing: " + iabresult);				
				}else {
					
					Debug.Log("===== Purchase successful.");				
					// A successful result without purchase details grants nothing.
					if(purchaseinfo!=null)
					{
						// Holds the coin amount for the pack branches; stays 0 otherwise.
						int value=0;						
						// Looked up on each purchase; an active "Main Camera" object must exist
						// for the SendMessage calls below.
						GameObject MainCamera = GameObject.Find("Main Camera");
						
						// getSku returns the product ID string that the comparisons below match
						// against.
						string purchaseItem = purchaseinfo.Call<string>("getSku");
						
						Debug.Log("===== PURCHASE SUCCESS ITEM "+purchaseItem);
						
						
						// Exact, case-sensitive comparisons against the same product IDs listed in
						// OnIabSetupFinishedListener; the IDs are distinct, so at most one flag is
						// true and the else-if chain takes that branch.
						bool NO_ADS = purchaseItem.Equals("com.beltarix.throneofbali.inapp_no_ads");
						bool pack1 = purchaseItem.Equals("com.beltarix.throneofbali.inapp_currency_10");
						bool pack2 = purchaseItem.Equals("com.beltarix.throneofbali.inapp_currency_20");
						bool pack3 = purchaseItem.Equals("com.beltarix.throneofbali.inapp_currency_30");
						bool unlock11_15 = purchaseItem.Equals("com.beltarix.throneofbali.inapp_unlock_11_15");
						bool unlock16_20 = purchaseItem.Equals("com.beltarix.throneofbali.inapp_unlock_16_20");
						
						Debug.Log("===== After Check Skus "+NO_ADS+" "+pack1+" "+pack2+" "+pack3+" "+unlock11_15+" "+unlock16_20);
						
						if(NO_ADS)
						{
							// PlayerPrefs keeps this flag across sessions; the key "NO_ADS" must
							// match wherever it is read.
							PlayerPrefs.SetInt("NO_ADS",1);
							fScript.LogEvent("NO_ADS_PURCHASE_SUCCESS");
						}
						else if(pack1)
						{
							// The coin amount is read from PlayerPrefs key Pack1Value rather than
							// fixed here; GetInt yields 0 if the key was never set, so the pack
							// credits nothing until that key is written.
							value = PlayerPrefs.GetInt("Pack1Value");
							// SendMessage calls a method named CoinPurchaseDone on components of
							// the Main Camera object; with the default options Unity logs an error
							// if no component has it.
							MainCamera.SendMessage("CoinPurchaseDone",value);
							Dictionary<string, string> params1 = new Dictionary<string, string>();
							// The event parameter is the amount as a string, for example "250"
							// when Pack1Value holds 250.
							params1.Add("IN_APP_CURRENCY_10", ""+value);
							fScript.LogEvent("COINS_PURCHASE_SUCCESS",params1);
						}
						else if(pack2)
						{
							// Same flow as the first pack with its own key and event parameter: a
							// Pack2Value of 500 sends 500 to CoinPurchaseDone and logs
							// IN_APP_CURRENCY_20 = "500".
							value = PlayerPrefs.GetInt("Pack2Value");
							MainCamera.SendMessage("CoinPurchaseDone",value);
							Dictionary<string, string> params1 = new Dictionary<string, string>();
							params1.Add("IN_APP_CURRENCY_20", ""+value);
							fScript.LogEvent("COINS_PURCHASE_SUCCESS",params1);
						}
						else if(pack3)
						{
							// Third pack, keyed by Pack3Value and reported as IN_APP_CURRENCY_30.
							value = PlayerPrefs.GetInt("Pack3Value");
							MainCamera.SendMessage("CoinPurchaseDone",value);
							Dictionary<string, string> params1 = new Dictionary<string, string>();
							params1.Add("IN_APP_CURRENCY_30", ""+value);
							fScript.LogEvent("COINS_PURCHASE_SUCCESS",params1);
							
						}
						else if(unlock11_15)
						{
							
						}
						else if(unlock16_20)
						{
							
						}
						
						
						
						
						
						Debug.Log("===== Starting  consumption.");
					}
				}
				
			}
		}



		/// <summary>
		/// Starts an inventory query for a fixed list of product IDs once billing setup reports
		/// back.
		/// </summary>
		public class OnIabSetupFinishedListener: AndroidJavaProxy
		{
		    public OnIabSetupFinishedListener():base("in.co.cc.nsdk.network.observers.GoogleIAB.OnIabSetupFinishedListener")
			{
			    Debug.Log("===== OnIabSetupFinishedListener constructor");
			}
			
			public void onIabSetupFinished(AndroidJavaObject result)
			{
				Debug.Log("===== onIabSetupFinished");
				
				// This list must stay in step with the IDs compared in
				// OnIabPurchaseFinishedListener; a product added in one place but not the other is
				// either not queried or not granted.
				string[] SKUS = {  "com.beltarix.throneofbali.inapp_no_ads","com.beltarix.throneofbali.inapp_currency_10", "com.beltarix.throneofbali.inapp_currency_20","com.beltarix.throneofbali.inapp_currency_30", "com.beltarix.throneofbali.inapp_unlock_11_15","com.beltarix.throneofbali.inapp_unlock_16_20" };
				List<string> skuIdList = new List<string>(SKUS);
				
				// Converts the C# list into a Java list object through CSharpUtil so it can be
				// passed to the Java query.
				AndroidJavaObject skuList = CSharpUtil.getArrayListFromList(skuIdList);
				
				// subList(0, SKUS.Length) follows Java's from-inclusive, to-exclusive rule, so
				// with six IDs it covers indices 0 to 5, the whole list; the two ints are boxed
				// into the object array for the call.
				AndroidJavaObject skuSubList = skuList.Call<AndroidJavaObject>("subList",new object[2]{0,SKUS.Length});
				// Inventory results come back through a new QueryInventoryFinishedListener.
				NAZARASDK.IAB.queryInventory(skuSubList, new QueryInventoryFinishedListener());
				
				
				
				
				
			}
		}




		public class PostNotificationObserver: AndroidJavaProxy
		{
		    public PostNotificationObserver():base("in.co.cc.nsdk.network.observers.PostNotificationObserver")
			{
			    Debug.Log("PostNotificationObserver constructor");
			}
			
			public void onNotificationPushed(bool success,string message)
			{
				Debug.Log("onNotificationPushed success:"+ success + " message:"+ message);
			}
		}


		public class ProfileScoreObserver: AndroidJavaProxy
		{
		    public ProfileScoreObserver():base("in.co.cc.nsdk.network.observers.ProfileScoreObserver")
			{
				Debug.Log("ProfileScoreObserver constructor");
			}
			
			/// <summary>
			/// Logs the flag and response string under the label "profileScore"; the Java score
			/// object is not inspected.
			/// </summary>
			public void onProfileScoreFetched(bool success,AndroidJavaObject profileScores, string response){

				Debug.Log("onProfileScoreFetched success:"+ success + "profileScore "+ response);
			}
		}


		public class PublicLeaderBoardObserver: AndroidJavaProxy
		{
		    public PublicLeaderBoardObserver():base("in.co.cc.nsdk.network.observers.PublicLeaderBoardObserver")
			{
			    Debug.Log("PublicLeaderBoardObserver");
			}
			
			/// <summary>
			/// Only the success flag is logged; note the parameter order, string before object,
			/// which differs from the match observers and must follow the Java interface.
			/// </summary>
			public void onPublicLeaderBoardFetched(bool success, string leaderBoards, AndroidJavaObject publicLeaderBoardModel)
			{
				Debug.Log("onPublicLeaderBoardFetched success:"+ success);
			}
		}






		/// <summary>
		/// Same (bool, string) reward callback shape as the reward observers above.
		/// </summary>
		public class PurchaseRewardItemObserver: AndroidJavaProxy
		{
		    public PurchaseRewardItemObserver():base("in.co.cc.nsdk.network.observers.PurchaseRewardItemObserver")
			{
			    Debug.Log("PurchaseRewardItemObserver");
			}
			
			public void onRewardItemPurchased(bool success,string message){
				Debug.Log("onRewardItemPurchased success:"+ success + " message name:"+ message);
			}
		}




		public class PutRewardPointsObserver: AndroidJavaProxy
		{
		    public PutRewardPointsObserver():base("in.co.cc.nsdk.network.observers.PutRewardPointsObserver")
			{
			    Debug.Log("PutRewardPointsObserver");
			}
			
			/// <summary>
			/// Logs the outcome of posting reward points, labelled "message name" like the other
			/// reward observers.
			/// </summary>
			public void onRewardPosted(bool success,string message){
				Debug.Log("onRewardPosted success:"+ success + " message name:"+ message);
			}
		}









	
}
