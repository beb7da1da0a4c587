/*
 * Checks the screens around the race through host commands: exit and more-games panels, store
 * links and sharing, game-service reports, the rewarded-coins ad, results, ads before leaving a
 * result, cross-promotion and the tip.
 */
using System;
using UnityEngine;
using Xunit;

public class ScreenTests : HostTest
{
    const string Store = "open URL: https://play.google.com/store/apps/details?id=";

    [Fact]
    public void ExitDialogAndMoreGames()
    {
        // Both the exit dialog and the more-games panel answer to share commands; only the exit
        // dialog shows btnYes.
        var printed = Run("cars Back", "menu Exit");
        Assert.Contains("btnYes", printed);
        Assert.DoesNotContain("[share]", Run("share Back"));

        printed = Run("menu MoreGame");
        Assert.Contains("[share]", printed);
        Assert.DoesNotContain("btnYes", printed);
        Assert.Contains(Store + "com.example.racing.game2", Run("share Game2"));
        Assert.Contains("ArgumentOutOfRangeException", Run("share Rate"));

        Assert.Contains("application quits", Run("menu Exit", "share Exit"));
        // Host.quit is static and the base constructor does not clear it, so it is reset here for
        // the tests that follow.
        Assert.True(Host.quit);
        Host.quit = false;
    }

    [Fact]
    public void StorePagesAndSharing()
    {
        Run("cars Back");
        // Carriage returns are dropped and the newline kept, so the base package id must end the
        // line and cannot match a longer one.
        Assert.Contains(Store + "com.example.racing\n", Run("menu Rate").Replace("\r", ""));
        Assert.Contains("open URL: mailto:?body=" + Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.example.racing"), Run("menu Share"));
        Run("menu Next");
        Race();
        Assert.Contains(Store + "com.example.racing.game1", Run("game Pause", "pause Game1"));
        Assert.Contains(Store + "com.example.racing.game2", Run("lose", "over Game2"));
    }

    [Fact]
    public void RankAndAchievementsReportTheMapLevel()
    {
        // Map level 3 is sent as the leaderboard score after sign-in; a win at that level then
        // reports exactly these three achievements.
        PlayerManager.Instance.MapLevel = 3;
        var printed = Run("cars Next", "map Rank");
        Assert.Contains("game services: signed in", printed);
        Assert.Equal(3, Social.scores[GPGSIds.leaderboard_high_level_rank]);
        Assert.Contains("game services: leaderboards", printed);

        Race();
        Run("win", "over Achievement");
        Assert.Equal(new[] { GPGSIds.achievement_primary_real_highway_car_speed, GPGSIds.achievement_advanced_city_fast_racing, GPGSIds.achievement_senior_real_highway_car_speed }, Social.progress.Keys);
    }

    [Fact]
    public void FreeCoinsArePaidWhenTheRewardedAdCloses()
    {
        // Coins stay at 0 while the ad is up; closing it pays 1000 and leaves isGetCoins false.
        var printed = Run("cars Next", "map FreeCoins");
        Assert.Contains("ad: RewardedAd shows until closed", printed);
        Assert.Equal(0, PlayerManager.Instance.player.Coins);
        Assert.Contains("txtPlayerCoin: 1000", Run("close"));
        Assert.False(GameMgr.Instance.isGetCoins);
    }

    [Fact]
    public void RaceEndShowsTheResultAndStopsTheRace()
    {
        Race();
        var over = OverViewPresenter.Instance.ViewComponent;
        // The figures command fills the result, and the win stops the race at time scale 0 with
        // countdown and engine sound off.
        var printed = Run("win", "figures 120 3.5 60 40");
        Assert.Contains("result: win", printed);
        Assert.Contains("distance: 3.5", printed);
        Assert.Contains("time scale 0, camera CameraPoint0, controls Tilt, mirrors off, countdown off, engine sound off", printed);
        Assert.Contains("result: lose", Run("lose"));
        // Hidden by hand, the rate image stays hidden on the time-over result.
        over.imgRate.gameObject.SetActive(false);
        Assert.Contains("result: time over", Run("timeover"));
        Assert.False(over.imgRate.gameObject.activeSelf);
        Assert.Equal(2, SetManager.Instance.RateNum);
    }

    [Fact]
    public void OverNextAndRestartGoThroughAnAd()
    {
        PlayerManager.Instance.MapLevel = 6;
        // Next from a career win waits behind an ad; Restart while it shows adds no second ad, and
        // closing it loads a race scene.
        Run("cars Next", "map Next", "map LoadScene", "win", "over Next");
        Assert.True(AdmobAds.bShowAdmobIng);
        Assert.DoesNotContain("ad:", Run("over Restart"));
        var printed = Run("close");
        Assert.Contains("scene: Play31 loads", printed);
        Assert.Contains("scene: #0 loads", Run("win", "over Next", "close"));

        // Restart after a loss also waits for the close, then reloads the race with time running
        // again.
        printed = Run("cars Next", "map LoadScene", "lose", "over Restart", "close");
        Assert.Contains("scene: Play00 loads", printed);
        Assert.Contains("time scale 1", printed);
    }

    [Fact]
    public void CrossPromotionShowsAtMostThreeTimes()
    {
        // Each promote shows the panel until three have been shown, after which a fourth shows
        // nothing; Game3 with 2 or 1 opens the first or second other game.
        Assert.Contains(Store + "com.example.racing.game1", Run("promote", "popularize Game3 2"));
        Assert.Contains(Store + "com.example.racing.game2", Run("popularize Game3 1"));
        Assert.Contains("[popularize]", Run("hide popularize", "promote", "hide popularize", "promote"));
        Assert.DoesNotContain("[popularize]", Run("hide popularize", "promote"));
    }

    [Fact]
    public void TipPopsInForEachMessage()
    {
        TipViewPresenter.Instance.UpdateTipMessage("one");
        var printed = Run("hide tip");
        TipViewPresenter.Instance.UpdateTipMessage("two");
        printed += Run("menu Next");
        // Each message pops the tip in once from zero scale, and the later message replaces the
        // earlier.
        Assert.Equal(2, printed.Split("tween: ui scales from (0, 0, 0) to (1, 1, 1)").Length - 1);
        Assert.Contains("message: two", printed);
    }

    [Fact]
    public void MenuNextOpensTheCarScreen()
    {
        Assert.Contains("[cars]", Run("cars Back", "menu Next"));
    }
}
