// Stand-in for the ad plugin (not the ad service): keeps the banner request, and EnableAds prints it. No network.
using System;

namespace com.monsieurvanvince.AdvertisementManager {
	public class AdvertisementHandler {
		public enum AdvSize { BANNER }
		public enum AdvOrientation { HORIZONTAL }
		public enum Position { BOTTOM, CENTER_HORIZONTAL }
		public enum AnimationInType { SLIDE_IN_LEFT }
		public enum AnimationOutType { FADE_OUT }
		public enum LevelOfDebug { LOW }

		static string request;

		public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
			bool flag, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug levelOfDebug) {
			request = $"{adUnitId} {size} {vertical} {horizontal}";
		}

		public static void EnableAds() {
			Console.WriteLine("ad banner " + request);
		}
	}
}
