// Stand-in for Unity Ads, which can't run here: no network; every ad is shown at once and ends as Result says.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool Ready = true;
        public static ShowResult Result = ShowResult.Finished;

        public static bool IsReady(string placementId = "video")
        {
            return Ready;
        }

        public static void Show(string placementId = "video", ShowOptions options = null)
        {
            Debug.Log("Ad shown: " + placementId);
            options?.resultCallback?.Invoke(Result);
        }
    }
}
