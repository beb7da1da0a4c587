/// <summary>
/// Presenter for the race HUD. Pause stops the countdown and the engine audio, which the pause
/// menu's Resume turns back on.
/// </summary>
public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Pause:
                HidePanel();
                GamePlay.Instance.countDown.enabled = false;
                GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = false;
                PauseViewPresenter.Instance.ShowPanel();
                break;
        }
    }
}
