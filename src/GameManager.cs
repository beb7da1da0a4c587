using System;
using UnityEngine;

/// <summary>
/// The calls that leave the screens: scene changes, the store, sharing, the game services and
/// the rewarded ad.
/// </summary>
public static class GameManager
{
    // In the order of GameData.achievementLevels.
    static readonly string[] achievements =
    {
        GPGSIds.achievement_primary_real_highway_car_speed,
        GPGSIds.achievement_advanced_city_fast_racing,
        GPGSIds.achievement_senior_real_highway_car_speed,
        GPGSIds.achievement_elite_real_highway_car_speed,
        GPGSIds.achievement_assassin_real_highway_car_speed
    };

    public static void GameStart()
    {
        SoundManager.Instance.PlayBGM();
    }

    public static void LoadGame(Action cb)
    {
        GameMgr.Instance.GamePause(true);
        cb();
    }

    public static void ExitMenu(Action cb)
    {
        LoadGame(cb);
    }

    /// <summary>
    /// cb opens the exit dialog.
    /// </summary>
    public static void ExitGame(Action cb)
    {
        cb();
    }

    public static void RateGame()
    {
        OpenDownload(GameData.packageName);
    }

    public static void OpenDownload(string package)
    {
        Application.OpenURL(GameData.storeUrl + package);
    }

    public static void ShareOther()
    {
        Application.OpenURL("mailto:?body=" + Uri.EscapeDataString(GameData.storeUrl + GameData.packageName));
    }

    /// <summary>
    /// Reports the level to the high-level board and shows it. board 1 is that board, the only one.
    /// </summary>
    public static void ShowLeaderboardsRequested(int level, int board)
    {
        SignedIn(() => Social.ReportScore(level, GPGSIds.leaderboard_high_level_rank, ok => Social.ShowLeaderboardUI()));
    }

    /// <summary>
    /// Unlocks the achievements that the level has reached, then shows them.
    /// </summary>
    public static void ShowAchievementsRequested(int level)
    {
        SignedIn(() =>
        {
            for (var i = 0; i < achievements.Length; i++)
            {
                if (level >= GameData.achievementLevels[i]) Social.ReportProgress(achievements[i], 100, ok => { });
            }
            Social.ShowAchievementsUI();
        });
    }

    /// <summary>
    /// A rewarded ad. Its reward adds coins while isGetCoins is set, then clears the flag.
    /// </summary>
    public static void GetFreeCoint()
    {
        AdmobAds.ShowRewarded(() =>
        {
            if (!GameMgr.Instance.isGetCoins) return;
            PlayerManager.Instance.player.Coins += GameData.freeCoins;
            GameMgr.Instance.isGetCoins = false;
            MapViewPresenter.Instance.UpdateCoins();
        });
    }

    static void SignedIn(Action then)
    {
        if (Social.localUser.authenticated)
        {
            then();
        }
        else
        {
            Social.localUser.Authenticate(ok =>
            {
                if (ok) then();
            });
        }
    }
}
