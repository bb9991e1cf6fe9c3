using UnityEngine;
using GoogleMobileAds.Api;

// The game scene's ads: a banner once a level ends, a rewarded video when the end screen asks
// for one, and AdMobsHandler as the in-app purchase processor of the interstitial.
public class AdMobs : MonoBehaviour {

	public static string OutputMessage;

	public GameManager gameManager;
	public InterstitialAd interstitial;
	private BannerView bannerView;
	private RewardBasedVideoAd rewardBasedVideo;
	private bool bannerShown;

	void Start () {
		bannerView = new BannerView("banner", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());

		interstitial = new InterstitialAd("interstitial");
		interstitial.SetInAppPurchaseProcessor(new AdMobsHandler());
		interstitial.LoadAd(new AdRequest.Builder().Build());

		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), "rewarded");
	}

	void Update () {
		//show the banner once, when the level is over
		if(gameManager.isBanner && !bannerShown){
			bannerView.Show();
			bannerShown = true;
		}

		if(GameManager.showRewardedAds){
			rewardBasedVideo.Show();
			GameManager.showRewardedAds = false;
		}
	}
}
