// Stand-in of the Unity Ads service (UnityEngine.Advertisements): the ad network is not rebuilt here.
// An ad is always ready, and a video shown reports that it was watched to the end.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady() { return true; }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Ad stand-in: video '" + placementId + "' shown to the end");
            if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
