/*
 * Groups integer codes for when an ad is shown and where a banner is placed.
 */
using UnityEngine;

namespace SydaTec
{
	public class BeltarixAd
	{
		//Timing of Ad
		public static class AdTiming {
			public static int START = 0; //Show at start of the game
			public static int MIDDLE = 1;
			public static int END = 2;
		}
		
		//Banner Position
		public static class BannerPosition {
			/// <summary>
			/// A negative value for no preferred position; the seven alignments run from 0 to 6.
			/// </summary>
			public static int DOESNT_MATTER = -1;
			public static int BANNER_ALIGNMENT_TOP_LEFT = 0;
			public static int BANNER_ALIGNMENT_TOP_CENTER = 1;
			public static int BANNER_ALIGNMENT_TOP_RIGHT = 2;
			public static int BANNER_ALIGNMENT_CENTER_VERTICAL = 3;
			public static int BANNER_ALIGNMENT_BOTTOM_LEFT = 4;
			public static int BANNER_ALIGNMENT_BOTTOM_CENTER = 5;
			public static int BANNER_ALIGNMENT_BOTTOM_RIGHT = 6;
		}
	}
}
