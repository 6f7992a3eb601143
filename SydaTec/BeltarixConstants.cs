/*
 * Collects the string keys and integer codes the game exchanges with the native SDK. Most groups
 * are plain C# values. Auth, AppConfig, LeaderBoard and LeaderBoardType instead read static string
 * fields of matching nested Java classes through JNI on every property read, so their values come
 * from the Android side at runtime. Each of those groups creates its AndroidJavaClass handle in a
 * static initializer, which runs no later than the first read of one of its properties.
 */
using UnityEngine;

namespace SydaTec
{
	public static class BeltarixConstants 
	{
		/// <summary>
		/// Product ids for the three currency packs. GameConstants holds identical strings in
		/// separate constants, so a change here does not carry over there.
		/// </summary>
		public const string IN_APP_CURRENCY_10 = "com.beltarix.throneofbali.inapp_currency_10";
		public const string IN_APP_CURRENCY_20 = "com.beltarix.throneofbali.inapp_currency_20";
		public const string IN_APP_CURRENCY_30 = "com.beltarix.throneofbali.inapp_currency_30";
		
		public static bool DEBUG = false;

		/// <summary>
		/// Ordered from ERROR at 0 to VERBOSE at 4, with NONE at 5 above them all.
		/// </summary>
		public static class LogLevel
		{
			public static int ERROR = 0;
			public static int WARN = 1;
			public static int INFO = 2;
			public static int DEBUG = 3;
			public static int VERBOSE = 4;
			public static int NONE = 5;
		}
		
		public static class Auth 
		{
			/// <summary>
			/// Handle to the nested Java Auth constants class, named with a dollar sign as JNI
			/// expects. Every property below returns null only when this handle is null.
			/// </summary>
			static AndroidJavaClass cobj = new AndroidJavaClass("in/co/cc/nsdk/constants/BeltarixConstants$Auth");
			/// <summary>
			/// Each read makes a JNI GetStatic call for the Java field of the same name rather than
			/// caching the string, so every repeated read costs a call.
			/// </summary>
			public static string BELTARIX_SECRET
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("BELTARIX_SECRET");
					}
					return result;
				}
			}
			
			public static string AUTHORIZATION
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("AUTHORIZATION");
					}
					return result;
				}
			}
			
			public static string ACCESS_TOKEN
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("ACCESS_TOKEN");
					}
					return result;
				}
			}
			
			public static string REFRESH_TOKEN
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("REFRESH_TOKEN");
					}
					return result;
				}
			}
			
			public static string BELTARIX_ID
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("BELTARIX_ID");
					}
					return result;
				}
			}
		}
		
		public static class AppConfig 
		{
			/// <summary>
			/// Same pattern as Auth: a handle to the Java AppConfig class, queried again on every
			/// property read.
			/// </summary>
			static AndroidJavaClass cobj = new AndroidJavaClass("in/co/cc/nsdk/constants/BeltarixConstants$AppConfig");
			public static string INITIAL_CONFIG
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("INITIAL_CONFIG");
					}
					return result;
				}
			}
		}
		
		public class Social
		{
			public static string ACCESS_TOKEN = "social_access_token";
			public static string REFRESH_TOKEN = "social_refresh_token";
			public static string USER_ID = "social_user_id";
		}
		
		public static class Score
		{
			public static string LEVEL = "level";
			public static string XP = "xp";
			public static string HP = "hp";
			public static string RP = "rp";
			public static string SCORE = "score";
			
			public static string SESSION_ID = "session_id";
			
			public static string TURN_BASED = "turn_based";
			public static string HAS_ROUNDS = "has_rounds";
			public static string AUTO_SWITCH_TURN = "auto_switch_turn";
			
			public static string ENABLE_FB_LOGIN = "fb_client_id";
			
			public static string ACTION = "action";
			
			public static string RESULT = "result";
			
			public static string SEND_NOTIFICATION = "send_notifcation";
			public static string SWITCH_TURN = "switch_turn";
			
			public static string ACTION_DATA = "data";
			
		}

		public static class Opponent
		{
			public static string COMPARE = "compare";
			public static string DELTA = "delta";
			public static string EPSILON = "epsilon";
			
			public static string START = "start";
			public static string LIMIT = "limit";
			
			public static string EXCLUDE_FRIENDS = "exclude_friends";
		}
		
		public class Challenge
		{
			/// <summary>
			/// Challenge keys use camelCase, unlike the snake_case keys in Score, for example
			/// sessionId against session_id.
			/// </summary>
			public static string OPPONENT_ID = "opponentId";
			public static string OPPONENT_MODE = "opponentMode";
			public static string SCORE = "score";
			public static string NOTIFY = "notify";
			public static string FINISHED = "finished";
			public static string ROLL_OVER = "rollover";
			public static string OPEN_STATES = "openStates";
			
			public static string SESSION_ID = "sessionId";
			
		}
		
		public static class Notification
		{
			public static string GOOGLE_APP_ID = "GOOGLE_APP_ID";
		}
		
		public static class LeaderBoard
		{
			/// <summary>
			/// Handle to the Java LeaderBoard constants class, queried on each read of TYPE, START,
			/// LIMIT or TIMESPAN.
			/// </summary>
			static AndroidJavaClass cobj = new AndroidJavaClass("in/co/cc/nsdk/constants/BeltarixConstants$LeaderBoard");
			public static string TYPE
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("TYPE");
					}
					return result;
				}
			}
			
			public static string START
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("START");
					}
					return result;
				}
			}
			
			public static string LIMIT
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("LIMIT");
					}
					return result;
				}
			}
			public static string TIMESPAN
			{
				get
				{
					string result = null;
					if (cobj != null)
					{
						result = cobj.GetStatic<string>("TIMESPAN");
					}
					return result;
				}
			}
			public static class LeaderBoardType
			{
				/// <summary>
				/// This group has its own handle, which hides the outer LeaderBoard handle and
				/// points at the Java class nested one level deeper.
				/// </summary>
				static AndroidJavaClass cobj = new AndroidJavaClass("in/co/cc/nsdk/constants/BeltarixConstants$LeaderBoard$LeaderBoardType");
				public static string WINS
				{
					get
					{
						string result = null;
						if (cobj != null)
						{
							result = cobj.GetStatic<string>("WINS");
						}
						return result;
					}
				}
				
				public static string PLAYED
				{
					get
					{
						string result = null;
						if (cobj != null)
						{
							result = cobj.GetStatic<string>("PLAYED");
						}
						return result;
					}
				}
				
				public static string LEVEL
				{
					get
					{
						string result = null;
						if (cobj != null)
						{
							result = cobj.GetStatic<string>("LEVEL");
						}
						return result;
					}
				}
			}
		}
		
		public static class Priority
		{
			/// <summary>
			/// Values descend from LOW at 3 to IMMEDIATE at 0.
			/// </summary>
			public static int LOW = 3;
			public static int NORMAL = 2;
			public static int HIGHT = 1;
			public static int IMMEDIATE = 0;
			
			/// <summary>
			/// Copied from NORMAL when the class initializes, so it starts at 2. Both are mutable
			/// statics, so a later change to NORMAL leaves DEFAULT at 2.
			/// </summary>
			public static int DEFAULT = NORMAL;
		}
		
		public static class Billing
		{
			/// <summary>
			/// Has the same value, 2017, as ActivityRequestCode.GOOGLEIAB_RESULTCODE, but the two
			/// are separate fields and changing one does not change the other.
			/// </summary>
			public static int GOOGLEIAB_RESULTCODE = 2017;
		}
		
		public static class ActivityRequestCode 
		{
			/// <summary>
			/// Request codes run from 2015 to 2020 with no repeats, so each request has its own
			/// code.
			/// </summary>
			public static int FACEBOOK_REQUEST= 2015;
			public static int GOOGLE_REQUEST= 2016; 
			public static int GOOGLEIAB_RESULTCODE= 2017;
			
			//For Deeplink reward call
			public static int REWARD_HTML_REQUEST_CODE = 2018;
			public static int GOOGLE_NATIVE_LOGIN_REQUEST = 2019;
			public static int SHARE_REQUESTCODE = 2020;
			
		} 
		
		public static class DeepLink {
			public static class CONTENT_INDEX_MODE {
				/// <summary>
				/// Declared const, unlike most ints in this file, so these can serve as switch case
				/// labels.
				/// </summary>
				public const int PUBLIC = 0;
				public const int PRIVATE = 1;
			}
			
			public static class ShareWith {
				public const int FACEBOOK = 0;
				public const int TWITTER = 1;
				public const int MESSAGE = 2;
				public const int EMAIL = 3;
				public const int FLICKR = 4;
				public const int GOOGLE_DOC = 5;
				public const int WHATS_APP = 6;
			}
		}
		
		public static class TryAndBuy {
			public static class TryAndBuyState {
				/// <summary>
				/// States numbered 0 to 10 without gaps; UNKNOWN at 6 sits between the popup states
				/// and the billing states.
				/// </summary>
				public const int NOT_ENABLED = 0;
				public const int NOT_INITIALIZED = 1;
				public const int PLAY_WITHOUT_AD = 2;
				public const int PLAY_WITH_AD = 3;
				public const int POPUP_SHOWN = 4;
				public const int POPUP_CLOSED = 5;
				public const int UNKNOWN = 6;
				public const int START_BILLING_PROCESS = 7;
				public const int PURCHASE_SUCCESSFUL = 8;
				public const int PURCHASE_FAILED = 9;
				public const int BACK_PRESSED = 10;
			}
		}
	}
}
