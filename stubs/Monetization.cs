// Stand-in for Unity Monetization (UnityEngine.Monetization), an ad service that is not rebuilt here:
// showing a placement's ad ends at once, Failed when the service was not initialised, else Finished,
// or Skipped where viewerSkips (set by tests) says that the viewer skips.
using System;

namespace UnityEngine.Monetization
{
    public static class Monetization
    {
        public static bool isSupported = true;
        public static bool isInitialized;
        public static bool viewerSkips;

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static ShowAdPlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent();
    }

    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowAdCallbacks
    {
        public Action<ShowResult> finishCallback;
    }

    public class ShowAdPlacementContent
    {
        public void Show(ShowAdCallbacks callbacks) =>
            callbacks.finishCallback(!Monetization.isInitialized ? ShowResult.Failed : Monetization.viewerSkips ? ShowResult.Skipped : ShowResult.Finished);
    }
}
