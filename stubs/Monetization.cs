// Stand-in for Unity Monetization (UnityEngine.Monetization), an ad service that is not rebuilt here:
// a placement has no content until the service is initialised; showing its ad ends at once,
// Skipped where viewerSkips (set by tests) says that the viewer skips, else Finished.
using System;

namespace UnityEngine.Monetization
{
    public static class Monetization
    {
        public static bool isSupported = true;
        public static bool isInitialized;
        public static bool viewerSkips;

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static ShowAdPlacementContent GetPlacementContent(string placementId) => isInitialized ? new ShowAdPlacementContent() : null;
    }

    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowAdCallbacks
    {
        public Action<ShowResult> finishCallback;
    }

    public class ShowAdPlacementContent
    {
        public void Show(ShowAdCallbacks callbacks) =>
            callbacks.finishCallback(Monetization.viewerSkips ? ShowResult.Skipped : ShowResult.Finished);
    }
}
