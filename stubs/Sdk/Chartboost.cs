// Stand-in for the Chartboost ads SDK: prints what it was asked; no ad is ever cached, so its events never fire.
using System;
using UnityEngine;

namespace ChartboostSDK {
#pragma warning disable 0067
	/// <summary>
	/// Every call here only writes to Debug.Log, and every has check returns false. CBLocation
	/// offers only Default, and the two error enums have no members, unlike the SDK's.
	/// </summary>
	public static class Chartboost {
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;
		public static event Action<CBLocation> didDisplayInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissMoreApps;
		public static event Action<CBLocation> didCloseMoreApps;
		public static event Action<CBLocation> didClickMoreApps;
		public static event Action<CBLocation> didCacheMoreApps;
		public static event Func<CBLocation, bool> shouldDisplayMoreApps;
		public static event Action<CBLocation> didDisplayMoreApps;
		public static event Action<CBLocation, CBClickError> didFailToRecordClick;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;
		public static event Action<CBLocation> didCacheInPlay;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;
		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;
#pragma warning restore 0067

		public static void setShouldPauseClickForConfirmation(bool shouldPause) {
			Debug.Log("Chartboost: pause click for confirmation " + shouldPause);
		}

		public static void setAutoCacheAds(bool autoCacheAds) {
			Debug.Log("Chartboost: auto cache ads " + autoCacheAds);
		}

		public static bool hasInterstitial(CBLocation location) { return false; }
		public static bool hasMoreApps(CBLocation location) { return false; }
		public static bool hasRewardedVideo(CBLocation location) { return false; }
		public static bool hasInPlay(CBLocation location) { return false; }

		public static void showInterstitial(CBLocation location) {
			Debug.Log("Chartboost: show interstitial at " + location);
		}

		public static void showRewardedVideo(CBLocation location) {
			Debug.Log("Chartboost: show rewarded video at " + location);
		}

		public static void trackInAppGooglePlayPurchaseEvent(string title, string description, string price, string currency, string productID, string purchaseData, string purchaseSignature) {
			Debug.Log("Chartboost: track purchase " + string.Join(", ", title, description, price, currency, productID, purchaseData, purchaseSignature));
		}
	}

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public enum CBImpressionError { }
	public enum CBClickError { }
}
