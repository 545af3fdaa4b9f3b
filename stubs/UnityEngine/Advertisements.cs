/*
 * Stand-in for the Unity Ads service, which is not rebuilt here. It acts as the service in test
 * mode: it is supported, ready once initialized, and every ad shown is logged and reports
 * Finished to its callback.
 */
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        private static bool initialized;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string appId, bool testMode) { initialized = true; }

        public static bool IsReady() { return initialized; }

        public static bool IsReady(string placementId) { return initialized; }

        public static void Show() { Show("video", new ShowOptions()); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("[ads] test ad shown: " + placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
