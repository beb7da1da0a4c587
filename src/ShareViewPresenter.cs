/*
 * Presenter for the share window. ShowPanelAndMore opens it with the yes/no part hidden, and only
 * the two game buttons are handled.
 */
using System;
using UnityEngine;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
	private ShareView shareView;

    protected override void InitPanel()
    {
        base.InitPanel();
        shareView = ViewComponent;
    }

    public void ShowPanelAndMore()
    {
        ShowPanel();
        shareView.HideYesNo();
    }
	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Game1:
				GameManager.OpenDownload("com.example.racing.game1");
				break;
			case ViewEvent.Game2:
				GameManager.OpenDownload("com.example.racing.game2");
				break;
			// Any other event throws, so the click sound never plays for it.
			default:
				throw new ArgumentOutOfRangeException();
		}
		SoundManager.Instance.PlayAudio(MusicName.click);
	}
}
