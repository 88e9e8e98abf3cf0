// Stand-in for the AdMob plug-in: shows nothing and reaches no network. It keeps the banners that are
// up and whether an interstitial is loaded, and logs each call. No ad is ever ready on its own.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public class AdSize
    {
        public readonly int width, height;
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class AdPosition
    {
        public const int TOP_LEFT = 1, TOP_CENTER = 2, BOTTOM_RIGHT = 9;
    }

    public class Admob
    {
        static Admob instance;
        bool interstitial;
        /// <summary>The names of the banners that are up.</summary>
        public readonly HashSet<string> banners = new HashSet<string>();

        public static Admob Instance() { return instance ?? (instance = new Admob()); }

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string adUnitId, string name) { Show(name); }
        public void showBannerRelative(AdSize size, int position, int marginY, string name) { Show(name); }
        public void removeNativeBanner(string name) { Remove(name); }
        public void removeBanner(string name) { Remove(name); }

        void Show(string name)
        {
            banners.Add(name);
            Debug.Log("admob: banner " + name + " shown");
        }

        void Remove(string name)
        {
            if (banners.Remove(name)) Debug.Log("admob: banner " + name + " removed");
        }

        public bool isInterstitialReady() { return interstitial; }

        public void loadInterstitial()
        {
            interstitial = true;
            Debug.Log("admob: interstitial loaded");
        }

        public void showInterstitial()
        {
            Debug.Log(interstitial ? "admob: interstitial shown" : "admob: no interstitial loaded");
            interstitial = false;
        }
    }
}
