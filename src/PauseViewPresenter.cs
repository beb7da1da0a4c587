/*
 * Runs the in-race pause panel. ShowPanel sets the PAUSE state, pauses play, reapplies the stored
 * control scheme and syncs the toggles and dropdowns with current settings. ResumeGame undoes the
 * pause and returns to the game view. Execute toggles sound and mirrors and applies camera and
 * control picks at once. It also leaves the race, either for build scene 0 or by reloading the
 * current scene after an interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{

    protected override void Execute(ViewEvent ve, object o)
    {
	    switch (ve)
        {
            case ViewEvent.LoadScene:
                // Payload 0 goes back to scene 0 through GameManager.ExitMenu. Any other value
                // reloads the active scene once the interstitial callback runs.
                if ((int) o == 0)
                {
                    GameManager.ExitMenu(Load0);
                }
                else
                {
                    Ads.ads.showAdMobInterstitialOnly(Load1);
                    
                }
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Mirrors:
                // Mirrors are stored and also applied to the running game through SetUseMirrors.
                // Sound only flips SoundMute.
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
                SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
                break;
            case ViewEvent.CameraChange:
                // The camera pick is stored and applied right away, whereas the settings panel
                // only stores it.
                var camera = (int) o;
                SetManager.Instance.CameraType = camera;
                SetDefCamera(camera);
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int) o;
                SetDefController();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.racing.game1");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.racing.game2");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel,1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }

    void LoadScene(bool b)
    {
        if (b)
        {
            SceneManager.LoadScene(GameMgr.Instance.garageName);
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    void Load0()
    {
        SceneManager.LoadScene(0);
    }

    void Load1()
    {
        ViewComponent.load.gameObject.SetActive(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    void ResumeGame()
    {
        HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        // Turns back on what OverViewPresenter.Show and ShowPanel switched off: the countdown, the
        // car audio source and the running game.
        GamePlay.Instance.countDown.enabled = true;
        GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = true;
        GameMgr.Instance.GamePause(true);
    }

    /// <summary>
    /// Values 0 to 3 move the camera to that parent. Any other value skips SetCameraParent but is
    /// still stored as currentCameraParentIndex, which ShowPanel later puts in dropCamera.
    /// </summary>
    public void SetDefCamera(int ty)
    {
        switch (ty)
        {
            case 0:
                GameMgr.Instance.SetCameraParent(0);
                break;
            case 1:
                GameMgr.Instance.SetCameraParent(1);
                break;
            case 2:
                GameMgr.Instance.SetCameraParent(2);
                break;
            case 3:
                GameMgr.Instance.SetCameraParent(3);
                break;
        }

        GameMgr.Instance.currentCameraParentIndex = ty;
    }


    /// <summary>
    /// Maps ControlType 0, 1 and 2 to tilt, buttons and wheel, and other values change nothing.
    /// Only the wheel scheme sets lineCarControl.wheelControl, and each scheme passes its own
    /// number to InputSystem.SwitchController.
    /// </summary>
    public void SetDefController()
    {
        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }

    void SetMirrorsAndSound()
    {
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
    }

    void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }

    void SetTiltController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(0);
    }

    void SetWheelController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(2);
    }


    void SetButtonController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(1);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);

        SetDefController();
        SetMirrorsAndSound();
        // The camera dropdown reads the live camera index, not SetManager.CameraType, so it shows
        // where the camera actually is.
        ViewComponent.dropCamera.value = GameMgr.Instance.currentCameraParentIndex;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
