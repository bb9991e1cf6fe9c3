// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), not the ad service: showing
// an ad prints what it is. No purchase completes by itself: only a test's call to
// InterstitialAd.CompletePurchase makes one.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		void FinishPurchase();
	}

	public interface IDefaultInAppPurchaseProcessor {
		bool IsValidPurchase(string sku);
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class BannerView {
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public void Show() {
			if (loaded) Engine.Print("ad: banner");
		}
	}

	public class InterstitialAd {
		IDefaultInAppPurchaseProcessor processor;

		public InterstitialAd(string adUnitId) {
		}

		public void SetInAppPurchaseProcessor(IDefaultInAppPurchaseProcessor processor) {
			this.processor = processor;
		}

		public void LoadAd(AdRequest request) {
		}

		/// <summary>For tests only: a player buys sku through the ad. The processor decides whether it is valid and finishes it.</summary>
		public PurchaseResult CompletePurchase(string sku) {
			if (processor == null || !processor.IsValidPurchase(sku)) return null;
			var result = new PurchaseResult();
			processor.ProcessCompletedInAppPurchase(result);
			return result;
		}
	}

	public class PurchaseResult : IInAppPurchaseResult {
		public bool finished;

		public void FinishPurchase() {
			finished = true;
		}
	}

	public class RewardBasedVideoAd {
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId) {
			loaded = true;
		}

		public void Show() {
			if (loaded) Engine.Print("ad: rewarded video");
		}
	}
}
