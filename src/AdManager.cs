/*
 * Sets up AdMob banner and interstitial ads once at start, preloads the interstitial, and exposes
 * a static instance for showing either on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    private string banner = "ca-app-pub-0000000000000000/0000000000";
    private string gecis = "ca-app-pub-0000000000000000/0000000001";
    public static AdManager Instance { get; set; }

    void Start()
    {
        Instance = this;
        admob.Admob.Instance().initAdmob(banner, gecis);
        // This class loads the interstitial only here, so ShowGecis can show it at most once
        // unless other code loads another.
        admob.Admob.Instance().loadInterstitial();

    }
    public void ShowBanner() {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 5, "defaultBanner");
    }

    public void ShowGecis() {
        // If the ad is not ready yet, the call does nothing.
        if (admob.Admob.Instance().isInterstitialReady())
        {

            admob.Admob.Instance().showInterstitial();
        }
    }

}
