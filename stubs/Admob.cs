// Stand-in for the ad plug-in (admob): an ad service, not rebuilt. It prints what it would show
// and keeps the list; an interstitial is ready once loaded, and showing it uses it up.
using System;
using System.Collections.Generic;

namespace admob
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 2;
    }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        public readonly List<string> shown = new List<string>();
        string bannerID, interstitialID;
        bool loaded;

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerID, string interstitialID)
        {
            this.bannerID = bannerID;
            this.interstitialID = interstitialID;
        }

        public void loadInterstitial()
        {
            loaded = true;
        }

        public bool isInterstitialReady()
        {
            return loaded;
        }

        public void showInterstitial()
        {
            if (!loaded) return;
            loaded = false;
            Show("interstitial " + interstitialID);
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Show("banner " + bannerID + " at " + position + " margin " + marginY + " (" + instanceName + ")");
        }

        void Show(string ad)
        {
            shown.Add(ad);
            Console.WriteLine("ad: " + ad);
        }
    }
}
