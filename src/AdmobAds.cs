/*
 * Shows an interstitial or rewarded ad and holds bShowAdmobIng true from just before Show until
 * the ad's close handler runs. For the interstitial, the closed callback runs only after the flag
 * drops. For the rewarded ad, the reward callback goes to Show and leaves the flag alone.
 */
using System;
using GoogleMobileAds.Api;

/// <summary>
/// The AdMob ads. bShowAdmobIng is true while one is up.
/// </summary>
public static class AdmobAds
{
    public static bool bShowAdmobIng;

    public static void ShowInterstitial(Action closed)
    {
        var ad = new InterstitialAd();
        ad.OnAdFullScreenContentClosed += () =>
        {
            bShowAdmobIng = false;
            closed();
        };
        bShowAdmobIng = true;
        ad.Show();
    }

    public static void ShowRewarded(Action rewarded)
    {
        var ad = new RewardedAd();
        ad.OnAdFullScreenContentClosed += () => bShowAdmobIng = false;
        bShowAdmobIng = true;
        ad.Show(rewarded);
    }
}
