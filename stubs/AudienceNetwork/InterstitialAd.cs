// Stand-in of the Audience Network full-screen (interstitial) ad: the ad network is not rebuilt
// here. It is compiled with the scripts, as the network's bridges in src/AudienceNetwork are. An
// ad loads in the background, ready at the end of the next frame, when it calls its load callback;
// it shows only when Show is called, and showing it raises Shown, which the start prints.
namespace AudienceNetwork
{
    public sealed class InterstitialAd
    {
        readonly string placementId;
        bool loaded;

        /// <summary>Raised with the placement when a full-screen ad shows.</summary>
        public static event System.Action<string> Shown;

        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad { get; set; }

        public InterstitialAd(string placementId) { this.placementId = placementId; }

        public void LoadAd()
        {
            UnityEngine.Engine.Later(() =>
            {
                loaded = true;
                if (InterstitialAdDidLoad != null) InterstitialAdDidLoad();
            });
        }

        public bool IsValid() { return loaded; }

        public bool Show()
        {
            if (!loaded) return false;
            loaded = false;
            if (Shown != null) Shown(placementId);
            return true;
        }
    }
}
