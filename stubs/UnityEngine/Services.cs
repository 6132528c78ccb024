// Stand-in for the Unity engine: scene loading and the ad service (not rebuilt: it shows no video).
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene last asked for, -1 for none; the host loads it after the frame.
        /// </summary>
        public static int requested = -1;

        public static void LoadScene (int sceneBuildIndex)
        {
            requested = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    /// <summary>
    /// Always ready; "showing" a video answers at once with result, Finished unless the caller sets
    /// another.
    /// </summary>
    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady (string placementId)
        {
            return true;
        }

        public static void Show (string placementId, ShowOptions options)
        {
            options.resultCallback(result);
        }
    }
}
