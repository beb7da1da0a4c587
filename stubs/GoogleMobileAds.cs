// Stand-in for the mobile ad SDK, which can't be had here: an ad shown stays on screen until the
// user closes it (the host's "close" command); a rewarded ad pays its reward on that close.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        /// <summary>The ad on screen, if any.</summary>
        public static InterstitialAd Shown;

        public event Action OnAdFullScreenContentClosed;

        public void Show()
        {
            Shown = this;
            Debug.Log("ad: " + GetType().Name + " shows until closed");
        }

        public virtual void Close()
        {
            Shown = null;
            Debug.Log("ad: closed");
            if (OnAdFullScreenContentClosed != null) OnAdFullScreenContentClosed();
        }
    }

    public class RewardedAd : InterstitialAd
    {
        Action userRewarded;

        public void Show(Action onUserEarnedReward)
        {
            userRewarded = onUserEarnedReward;
            Show();
        }

        public override void Close()
        {
            userRewarded();
            base.Close();
        }
    }
}
