// Stand-in for the StartApp ad SDK (an ad service, not rebuilt here): prints each call and keeps
// only whether an ad is loaded, which onBackPressed's answer needs.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { AUTOMATIC }
        public enum BannerPosition { TOP, BOTTOM }

        static bool adLoaded;

        public static void init() => Console.WriteLine("StartApp: init");

        public static void loadAd()
        {
            adLoaded = true;
            Console.WriteLine("StartApp: ad loaded");
        }

        public static void showAd()
        {
            Console.WriteLine(adLoaded ? "StartApp: ad shown" : "StartApp: no ad to show");
            adLoaded = false;
        }

        public static void addBanner(BannerType type, BannerPosition position) => Console.WriteLine("StartApp: " + type + " banner at " + position);
        public static void removeBanner(BannerPosition position) => Console.WriteLine("StartApp: banner at " + position + " removed");

        /// <summary>Takes the back key only to show a loaded ad.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            bool taken = adLoaded;
            if (taken) showAd();
            return taken;
        }
    }
}
