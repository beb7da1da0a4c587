using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The exit dialog and more-games panel. Its Yes (Exit) quits the game and its No (Back) closes
/// the panel here, since the presenter takes only Game1 and Game2.
/// </summary>
public class ShareView : ViewMono
{
    public Button btnYes;
    public Button btnNo;

    public override void ShowPanel()
    {
        base.ShowPanel();
        btnYes.gameObject.SetActive(true);
        btnNo.gameObject.SetActive(true);
    }

    public void HideYesNo()
    {
        btnYes.gameObject.SetActive(false);
        btnNo.gameObject.SetActive(false);
    }

    public override void Send(ViewEvent ve, object o)
    {
        if (ve == ViewEvent.Exit) Application.Quit();
        else if (ve == ViewEvent.Back) HidePanel();
        else base.Send(ve, o);
    }
}
