/*
 * Runs the end-of-race panel. Show freezes play and displays the result, and Execute routes the
 * panel buttons. Next and Restart act only through the interstitial call, which receives
 * ShowAdPanelAndLoadGame or ShowAdPanel as its callback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
	protected override void Execute(ViewEvent ve, object o)
	{
		// While AdmobAds.bShowAdmobIng is set, every event is dropped, including these panel
		// buttons.
		if (AdmobAds.bShowAdmobIng)
		{
			return;
		}
		
		switch (ve)
		{
			case ViewEvent.Next:
				Ads.ads.showAdMobInterstitialOnly(ShowAdPanelAndLoadGame);
				break;
			case ViewEvent.Restart:
				Ads.ads.showAdMobInterstitialOnly(ShowAdPanel);
				break;
			case ViewEvent.FreeCoins:
				GameMgr.Instance.isGetCoins = true;
				GameManager.GetFreeCoint();
				break;
			case ViewEvent.Rank:
				GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel,1);
				break;
			case ViewEvent.Achievement:
				GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
				break;
			case ViewEvent.Game1:
				GameManager.OpenDownload("com.example.racing.game1");
				break;
			case ViewEvent.Game2:
				GameManager.OpenDownload("com.example.racing.game2");
				break;
			case ViewEvent.Rate:
				GameManager.RateGame();
				break;
			case ViewEvent.Share:
				GameManager.ShareOther();
				break;
		}
	}

	public void UpdateOverInfo(OverArgs oa)
	{
		ViewComponent.UpdateOverInfo(oa);
	}

	/// <summary>
	/// While SetManager.RateNum is below 2, each call here or in ShowPanel shows the rate image and
	/// counts up.
	/// </summary>
	public void Show(bool isWin,bool isTimeOver = false)
	{
		if (SetManager.Instance.RateNum < 2)
		{
			ViewComponent.imgRate.gameObject.SetActive(true);
			SetManager.Instance.RateNum++;
		}
		ViewComponent.Show(isWin,isTimeOver);
		GamePlay.Instance.countDown.enabled = false;
		GameMgr.Instance.lineCarControl.lineCarAudio.source.enabled = false;
		// The pause panel makes the same GamePause(false) call when it opens, and ResumeGame there
		// passes true.
		GameMgr.Instance.GamePause(false);
	}

	public override void ShowPanel()
	{
		base.ShowPanel();
		if (SetManager.Instance.RateNum < 2)
		{
			ViewComponent.imgRate.gameObject.SetActive(true);
			SetManager.Instance.RateNum++;
		}
	}
	void ShowAdPanel()
	{
		ViewComponent.load.gameObject.SetActive(true);
			GameMgr.Instance.ReStartGame();
	}
	void ShowAdPanelAndLoadGame()
	{
		ViewComponent.load.gameObject.SetActive(true);
		// Id is used as the index into mapList. For example, with 5 maps, Id 3 loads map 4's
		// scene, while Id 4 returns to build scene 0.
		if (MapManager.Instance.currentMap.Id < MapManager.Instance.mapList.Count-1)
		{
			MapManager.Instance.currentMap = MapManager.Instance.mapList[MapManager.Instance.currentMap.Id + 1];
			SceneManager.LoadScene("Play"+MapManager.Instance.currentMap.sceneId+MapManager.Instance.currentMap.weather);
		}
		else
		{
			SceneManager.LoadScene(0);
		}

	}
}
