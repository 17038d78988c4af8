using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;

namespace GoogleMobileAds.Api
{
}

/// <summary>
/// The scenes' ad calls: a banner at the scene's place, and a Unity Ads interstitial when one is
/// ready.
/// </summary>
public static class ElneRex
{
    public enum BannerPosition { TOP, BOTTOM, BOTTOM_RIGHT, TopCenter }

    public static string banner_id = "YOUR_BANNER_AD_UNIT_ID";
    static BannerView banner;

    /// <summary>
    /// Each scene asks in its Start; the last scene's banner is removed first. AdMob's top place
    /// is centred, so TopCenter and TOP ask for the same one.
    /// </summary>
    public static void ShowAddBanner(BannerPosition position)
    {
        if (banner != null)
        {
            banner.Destroy();
        }
        AdPosition place = AdPosition.Top;
        if (position == BannerPosition.BOTTOM)
        {
            place = AdPosition.Bottom;
        }
        if (position == BannerPosition.BOTTOM_RIGHT)
        {
            place = AdPosition.BottomRight;
        }
        banner = new BannerView(banner_id, AdSize.Banner, place);
        banner.LoadAd(new AdRequest.Builder().Build());
    }

    public static void ShowUnityAd()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
}
