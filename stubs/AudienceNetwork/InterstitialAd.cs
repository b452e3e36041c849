// Stand-in of the Audience Network full-screen (interstitial) ad: the ad network is not rebuilt
// here. An ad loads at once and showing it raises Shown, which the start prints as the screen.
namespace AudienceNetwork
{
    public sealed class InterstitialAd
    {
        readonly string placementId;
        bool loaded;

        /// <summary>Raised with the placement when a full-screen ad shows.</summary>
        public static event System.Action<string> Shown;

        public InterstitialAd(string placementId) { this.placementId = placementId; }

        public void LoadAd() { loaded = true; }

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
