using UnityEngine;
using UnityEngine.Advertisements;
using AudienceNetwork;

/// <summary>
/// Shows the ads: a full-screen ad from Audience Network, and a rewarded video from Unity Ads whose
/// reward MainPlayerMove.Update collects through isRewarded.
/// </summary>
public class Admanager : MonoBehaviour
{
	/// <summary>
	/// Set when the manager wakes, so each scene's own manager serves it.
	/// </summary>
	public static Admanager Instance;
	public static bool isRewarded;
	public string fullScreenPlacementId = "fullscreen";
	public string rewardedVideoPlacementId = "rewardedVideo";
	InterstitialAd interstitialAd;

	void Awake()
	{
		Instance = this;
	}

	public void ShowFacebookFullScreenAd()
	{
		InterstitialAd ad = new InterstitialAd(fullScreenPlacementId);
		interstitialAd = ad;
		// The ad loads in the background: it is shown once it has loaded.
		ad.InterstitialAdDidLoad = delegate()
		{
			if (ad.IsValid())
			{
				ad.Show();
			}
		};
		ad.LoadAd();
	}

	public void ShowRewardedVideo()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(rewardedVideoPlacementId, options);
	}

	// Only a video watched to the end earns the reward.
	void HandleShowResult(ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			isRewarded = true;
		}
	}
}
