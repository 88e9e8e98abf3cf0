// Stand-in for the StartApp ad plug-in: shows nothing and reaches no network. An ad is shown only after a
// load; each call is logged.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        public static void init() { Debug.Log("startapp: init"); }

        public static void loadAd()
        {
            loaded = true;
            Debug.Log("startapp: ad loaded");
        }

        public static void showAd()
        {
            Debug.Log(loaded ? "startapp: ad shown" : "startapp: no ad loaded");
            loaded = false;
        }

        public static void showSplash() { Debug.Log("startapp: splash shown"); }
    }
}
