using UnityEngine;

/// <summary>
/// The race: on start it applies the stored settings and runs the game under the HUD.
/// </summary>
public class GamePlay : MonoBehaviour
{
    public static GamePlay Instance;
    // The race timer.
    public Behaviour countDown;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        PauseViewPresenter.Instance.SetDefCamera(SetManager.Instance.CameraType);
        PauseViewPresenter.Instance.SetDefController();
        SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
        GameMgr.Instance.GameState = GameState.PLAY;
        GameMgr.Instance.GamePause(true);
        GameViewPresenter.Instance.ShowPanel();
    }
}
