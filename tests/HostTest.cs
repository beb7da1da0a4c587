using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would: nothing stored, then the host's menu scene.
/// </summary>
public abstract class HostTest
{
    protected readonly string started;

    protected HostTest()
    {
        PlayerPrefs.DeleteAll();
        InterstitialAd.Shown = null;
        AdmobAds.bShowAdmobIng = false;
        Social.scores.Clear();
        Social.progress.Clear();
        started = Host.Start();
    }

    protected static string Run(params string[] lines)
    {
        var printed = "";
        foreach (var line in lines) printed = Host.Run(line);
        return printed;
    }

    /// <summary>
    /// From the car screen to an endless race on scene 0 by day.
    /// </summary>
    protected static string Race()
    {
        return Run("cars Next", "map SelectedMode 1", "map Next", "map LoadScene");
    }
}
