// Stand-in for Unity Ads: shows nothing and reaches no network. Nothing loads an ad through it here, so
// no ad is ever ready; each call is logged.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() { return false; }
        public static void Show() { Debug.Log("unityads: nothing ready to show"); }
    }
}
