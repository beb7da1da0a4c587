/// <summary>
/// Presenter for the car screen, which the game opens on: Next goes on to the route screen and
/// Back to the menu.
/// </summary>
public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                // Opens the route screen on its mode panel, as the route screen's own Back does.
                HidePanel();
                MapViewPresenter.Instance.ShowPanel();
                MapViewPresenter.Instance.ShowSelectByCar();
                MapViewPresenter.Instance.ShowSelectByMode();
                break;
            case ViewEvent.Back:
                // The menu only opens when menuBack is set.
                HidePanel();
                GameMgr.Instance.menuBack = true;
                MenuViewPresenter.Instance.ShowPanel();
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
}
