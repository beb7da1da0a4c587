/*
 * Presents the main menu and routes its buttons to platform services, other panels and store
 * pages. InitPanel sets the game state to HOME and shows the panel at once. ShowPanel then decides
 * between the menu and the car selection screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter, MenuView>
{

    protected override void InitPanel()
    {
        base.InitPanel();
        GameMgr.Instance.GameState = GameState.HOME;
        ShowPanel();
    }

    public override void ShowPanel()
    {
        
        // When GameMgr.menuBack is false, the car selection panel opens instead of the menu.
        // Either way, GameManager.GameStart is called on every show.
        if(!GameMgr.Instance.menuBack)
        {
            CarsViewPresenter.Instance.ShowPanel();
        }
        else
        {
            base.ShowPanel();
        }
        GameManager.GameStart();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Exit:
                // ShareViewPresenter.ShowPanel is handed over as a callback rather than called
                // here.
                GameManager.ExitGame(ShareViewPresenter.Instance.ShowPanel);
                break;
            case ViewEvent.MoreGame:
                ShareViewPresenter.Instance.ShowPanelAndMore();
                break;
            case ViewEvent.Next:
                CarsViewPresenter.Instance.ShowPanel();
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel,1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.Set:
                SetViewPresenter.Instance.ShowSeting();
                break;
            case ViewEvent.FreeCoins:
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.racing.game1");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.racing.game2");
                break;
        }
        // The click sound plays for every event, handled or not.
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
}
