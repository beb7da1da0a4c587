/*
 * Shows a panel of other games and opens a store page for the one picked, using the int index
 * carried with Game3.
 */
using DG.Tweening;
using GoogleMobileAds.Api;
using UnityEngine;

public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game3:
                OpenDownLoad((int) o);
                break;
        }
    }


    void OpenDownLoad(int index)
    {
        switch (index)
        {
            case 0:
                GameManager.OpenDownload("com.example.racing.game1");
                break;

            case 1:
                GameManager.OpenDownload("com.example.racing.game2");
                break;
            case 2:
                GameManager.OpenDownload("com.example.racing.game1");
                break;
        }
    }

    public override void ShowPanel()
    {
        // tgcount rises on every call, even when nothing is shown, so the panel appears only on
        // the first three calls. For example, the fourth call makes it 4 and returns.
        GameMgr.Instance.tgcount++;
        if( GameMgr.Instance.tgcount > 3) return;
        base.ShowPanel();
    }
}
