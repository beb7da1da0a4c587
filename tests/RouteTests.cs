/*
 * Drives the route screen through the host's command lines and checks what it prints and which
 * objects it leaves active: ways and maps opened by level, scene and time-of-day locks, coin
 * unlocks, and the load into a race. Each test starts with nothing stored, so the player is at
 * level 1 unless a test sets more.
 */
using UnityEngine;
using Xunit;

public class RouteTests : HostTest
{
    /// <summary>
    /// Both read the current instances on every use, so they follow whichever objects the latest
    /// command built.
    /// </summary>
    static Player Player { get { return PlayerManager.Instance.player; } }
    static MapView View { get { return MapViewPresenter.Instance.ViewComponent; } }

    [Fact]
    public void OpensOnThePlayerAndTheModePanel()
    {
        Player.Coins = 300;
        Player.Tickets = 2;
        Player.CurrentExp = 40;
        var printed = Run("cars Next");
        Assert.Contains("txtPlayerCoin: 300", printed);
        Assert.Contains("txtPlayerTickets: 2", printed);
        Assert.Contains("level: 1, exp 40/100", printed);
        Assert.Contains("imgSelectModePanel", printed);
    }

    [Fact]
    public void LockedWayFallsBackToNoUntilTheLevelOpensIt()
    {
        Player.TimeOneScore = 55;
        var printed = Run("cars Next", "map SelectedMode 2", "map SelectedWay 1");
        Assert.Equal(Map.GameWay.No, MapManager.Instance.currentMap.gameWay);
        Assert.Contains("one way: locked until level 2", printed);

        Player.CurLevel = 2;
        printed = Run("map SelectedWay 1");
        Assert.Contains("mode: TIME, way One", printed);
        Assert.Contains("one way: open", printed);
        Assert.Contains("best score: 55", printed);
    }

    [Fact]
    public void NextShowsCareerMapsOrTheScenePanel()
    {
        // With map level 2 the career list opens on entry 2: map 02 is open, map 03 locked, and
        // the car marker sits on that map's image.
        PlayerManager.Instance.MapLevel = 2;
        var printed = Run("cars Next", "map Next");
        Assert.Same(MapManager.Instance.mapList[2], MapManager.Instance.currentMap);
        Assert.Contains("map 02: open", printed);
        Assert.Contains("map 03: locked", printed);
        Assert.Equal(View.selectMapImgs[2].transform.position, View.imgcar.transform.position);
        Assert.True(View.btnPlay.gameObject.activeSelf);
        Assert.False(View.btnNext.gameObject.activeSelf);

        Run("map Back 1");
        Assert.True(View.imgSelectModePanel.gameObject.activeSelf);
        printed = Run("map SelectedMode 3", "map Next");
        Assert.True(View.imgSelectScenePanel.gameObject.activeSelf);
        Assert.Contains("scene: 0, day", printed);

        // Picking endless after career leaves the career map entry's mode as CAREER and resets the
        // way to No.
        Run("map SelectedMode 0", "map Next");
        printed = Run("map SelectedMode 1");
        Assert.Contains("mode: ENDLESS, way No", printed);
        Assert.Equal(Map.GameMode.CAREER, MapManager.Instance.mapList[2].gameMode);
    }

    [Fact]
    public void LockedMapIsShownWithPlayDisabled()
    {
        // At the starting level map 5 is locked, so it is described but Play stays disabled;
        // picking map 0 enables it again.
        var printed = Run("cars Next", "map Next", "map SelectedMap 5");
        Assert.Contains("btnPlay (disabled)", printed);
        Assert.Contains("map: 5: scene 1, dusk, locked", printed);
        Run("map SelectedMap 0");
        Assert.True(View.btnPlay.interactable);
    }

    [Fact]
    public void SceneAndTimeOfDayShowTheirLocks()
    {
        var printed = Run("cars Next", "map SelectedMode 1", "map Next", "map SelectedScene 1", "map SelectedWeather 2");
        Assert.Contains("scene: 1, night", printed);
        Assert.Contains("scene dusk: locked until level 3", printed);
    }

    [Fact]
    public void UnlockSpendsCoinsAndKeepsTheLockOpenAcrossScenes()
    {
        // 5200 coins less the 5000 price leaves 200; the night scene's unlock below takes a
        // further 5000 from exactly 5000, leaving 0.
        Player.Coins = 5200;
        var printed = Run("cars Next", "map SelectedMode 1", "map UnLocked 1");
        Assert.Contains("txtPlayerCoin: 200", printed);
        Assert.Contains("mode: ENDLESS, way Two", printed);
        Assert.Contains("message: Unlocked Succeed", printed);

        Player.Coins = 5000;
        printed = Run("map Next", "map SelectedScene 3", "map UnLocked 4");
        Assert.Contains("scene: 3, night", printed);
        Assert.Contains("scene night: open", printed);

        // After going to the menu and back, the two-way unlock is still open and a new Player
        // reads the night scene as unlocked, so unlocks outlive the live player object.
        printed = Run("map LoadScene", "game Pause", "pause LoadScene 0", "cars Next", "map SelectedMode 1");
        Assert.Contains("txtPlayerCoin: 0", printed);
        Assert.Contains("two way: open", printed);
        Assert.False(new Player().Scene3NightLocked);
    }

    [Fact]
    public void UnlockWithTooFewCoinsSpendsNone()
    {
        // One coin short of the 5000 price: the unlock is refused and nothing is spent.
        Player.Coins = 4999;
        var printed = Run("cars Next", "map SelectedMode 1", "map UnLocked 1");
        Assert.Contains("message: NOT Enough Coins", printed);
        Assert.Equal(4999, Player.Coins);
        Assert.True(Player.EndlessTwoWayLocked);
    }

    [Fact]
    public void PlayLoadsTheChosenSceneUnderTheLoadingCover()
    {
        Player.CurLevel = 5;
        // Kept in a local before the race loads, so the cover is checked on the route screen's own
        // view.
        var route = View;
        var printed = Run("cars Next", "map SelectedMode 1", "map Next", "map SelectedScene 2", "map SelectedWeather 1", "map LoadScene");
        Assert.True(route.load.activeSelf);
        Assert.Contains("scene: Play21 loads", printed);
        Assert.Contains("[game]", printed);
    }
}
