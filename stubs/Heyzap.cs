// Stand-in for the Heyzap ad plug-in: shows nothing and reaches no network. An interstitial is available
// only after a fetch, until it is shown; each call is logged.
using UnityEngine;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        static bool fetched;

        public static bool IsAvailable() { return fetched; }

        public static void fetch()
        {
            fetched = true;
            Debug.Log("heyzap: interstitial fetched");
        }

        public static void show()
        {
            Debug.Log(fetched ? "heyzap: interstitial shown" : "heyzap: nothing fetched");
            fetched = false;
        }
    }
}
