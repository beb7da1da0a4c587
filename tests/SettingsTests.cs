/*
 * Checks that settings, whether set through the manager or changed in the settings and pause
 * windows, reach the dropdowns, the music and the running race, and that leaving a pause goes to
 * the menu at once or restarts after an ad.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : HostTest
{
    static SetManager Settings { get { return SetManager.Instance; } }

    [Fact]
    public void SettingsWindowShowsStoredValuesAndKeepsChanges()
    {
        // Stored values appear in the settings dropdowns when the window opens; sound starts
        // unmuted.
        Settings.CameraType = 2;
        Settings.ControlType = 1;
        var printed = Run("cars Back", "menu Set");
        Assert.Contains("dropCamera: 2", printed);
        Assert.Contains("dropControl: 1", printed);
        Assert.Contains("sound: on", printed);

        // Each Sound toggle flips the mute and stops or restarts the music.
        printed = Run("set Sound");
        Assert.Contains("sound: bgm stops", printed);
        Assert.True(Settings.SoundMute);
        Assert.Contains("sound: bgm plays", Run("set Sound"));

        // Changes survive hiding and reopening the window.
        printed = Run("set Mirrors", "set CameraChange 3", "set ControlChange 2", "hide set", "menu Set");
        Assert.Contains("mirrors: on", printed);
        Assert.Contains("dropCamera: 3", printed);
        Assert.Contains("dropControl: 2", printed);
    }

    [Fact]
    public void RaceStartsWithStoredSettings()
    {
        // Control 2 is the wheel, which the race reports as Wheel (wheelControl).
        Settings.CameraType = 1;
        Settings.ControlType = 2;
        Settings.UseMirrors = true;
        var printed = Race();
        Assert.Contains("[game]", printed);
        Assert.Contains("game: PLAY, time scale 1, camera CameraPoint1, controls Wheel (wheelControl), mirrors on", printed);
    }

    [Fact]
    public void PauseStopsTheGameAndResumeRunsIt()
    {
        Settings.ControlType = 1;
        Race();
        // The dropdown shows the live camera, not a stored value that changed since.
        Settings.CameraType = 2;
        // Pausing sets time scale 0 and turns countdown and engine sound off; resuming restores
        // scale 1 and both sounds, keeping camera and controls.
        var printed = Run("game Pause");
        Assert.Contains("dropCamera: 0", printed);
        Assert.Contains("dropControl: 1", printed);
        Assert.Contains("game: PAUSE, time scale 0, camera CameraPoint0, controls Buttons, mirrors off, countdown off, engine sound off", printed);

        printed = Run("pause Resume");
        Assert.Contains("[game]", printed);
        Assert.DoesNotContain("[pause]", printed);
        Assert.Contains("time scale 1, camera CameraPoint0, controls Buttons, mirrors off, countdown on, engine sound on", printed);
    }

    [Fact]
    public void PauseMenuChangesApplyInTheRace()
    {
        Race();
        // Control indices map as 2 wheel, 1 buttons, 0 tilt, each applied to the race at once.
        var printed = Run("game Pause", "pause Mirrors", "pause CameraChange 3", "pause ControlChange 2");
        Assert.Contains("camera CameraPoint3, controls Wheel (wheelControl), mirrors on", printed);
        Assert.Equal(3, Settings.CameraType);
        Assert.Contains("controls Buttons, mirrors on", Run("pause ControlChange 1"));
        Assert.Contains("controls Tilt, mirrors on", Run("pause ControlChange 0"));

        // A camera outside 0..3 is stored but does not move the camera.
        Assert.Contains("camera CameraPoint3", Run("pause CameraChange 4"));
        Assert.Equal(4, GameMgr.Instance.currentCameraParentIndex);

        // Muting from the pause window also sets the stored mute.
        Assert.Contains("sound: off", Run("pause Sound"));
        Assert.True(Settings.SoundMute);
    }

    [Fact]
    public void PauseLeavesForTheMenuOrRestartsAfterAnAd()
    {
        Race();
        var pause = PauseViewPresenter.Instance.ViewComponent;
        // Restart waits for the ad: nothing loads until close, then the race scene reloads under
        // the pause screen's loading cover.
        var printed = Run("game Pause", "pause LoadScene 1");
        Assert.Contains("ad: InterstitialAd shows until closed", printed);
        Assert.DoesNotContain("loads", printed);
        printed = Run("close");
        Assert.True(pause.load.activeSelf);
        Assert.Contains("scene: Play00 loads", printed);
        Assert.Contains("[game]", printed);

        // Leaving for the menu shows no ad and lands on the car screen.
        printed = Run("game Pause", "pause LoadScene 0");
        Assert.DoesNotContain("ad:", printed);
        Assert.Contains("scene: #0 loads", printed);
        Assert.Contains("[cars]", printed);
    }

    [Fact]
    public void ClickSoundIsSilentWhileMuted()
    {
        Assert.Contains("sound: click", Run("cars Next"));
        // Muted, a click plays no sound; the earlier click shows it is heard by default.
        Settings.SoundMute = true;
        Assert.DoesNotContain("sound: click", Run("map SelectedMode 1"));
    }
}
