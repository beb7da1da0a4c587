using System;
using UnityEngine;

public class Ads : MonoBehaviour
{
    public static Ads ads;

    void Awake()
    {
        ads = this;
    }

    /// <summary>
    /// An AdMob interstitial, then done once it is closed.
    /// </summary>
    public void showAdMobInterstitialOnly(Action done)
    {
        AdmobAds.ShowInterstitial(done);
    }
}
