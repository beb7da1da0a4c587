/*
 * Drives the map and mode selection screen that sits between car selection and a loaded race.
 * MapView events arrive in Execute, which edits MapManager.Instance.currentMap and then redraws
 * through ShowSelectByMode, ShowSelectByScene or ShowCareerMap. Career play picks an entry of
 * mapList, while Endless, Time and Free play edit the shared Temp map, so currentMap points at a
 * list entry or at Temp depending on the last choice. Locked ways and scene weathers are read from
 * the player's flags and can be bought for coins in UnLockedMap. Play loads a scene whose name is
 * built from the chosen sceneId and weather.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{

    /// <summary>
    /// Copies coins, tickets and level progress from the player on every show. UpdateCoins and
    /// UpdateTickets refresh the two labels in between.
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        ViewComponent.txtPlayerCoin.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
        ViewComponent.ShowPlayerLevel(PlayerManager.Instance.player.CurLevel, PlayerManager.Instance.player.CurrentExp, PlayerManager.Instance.player.needExp);
    }

    /// <summary>
    /// The payload o is unboxed as int for Back, SelectedMap, SelectedMode, SelectedWay,
    /// SelectedScene, SelectedWeather and UnLocked, so those buttons must send an int. The click
    /// sound at the end plays for every event, handled or not.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // ShowLoad is handed over as a callback, so the scene name is built from
                // currentMap only when that callback runs.
                GameManager.LoadGame(ShowLoad);
                break;
            case ViewEvent.Back:
                // Payload 0 leaves for car selection. Any other value stays on this screen and
                // redraws the car name and the mode panel.
                if ((int) o == 0)
                {
                    HidePanel();
                    CarsViewPresenter.Instance.ShowPanel();
                }
                else
                {
                    ShowSelectByCar();
                    ShowSelectByMode();
                }
                break;
            case ViewEvent.SelectedMap:
                SelectedMap((int) o);
                break;
            case ViewEvent.SelectedMode:
                // The int payload is cast straight to the enum, so button indices must match the
                // order of Map.GameMode.
                // Mode and way are chosen on the shared Temp map, never on a career map still current.
                MapManager.Instance.currentMap = MapManager.Instance.Temp;
                MapManager.Instance.currentMap.gameMode = (Map.GameMode) (int) o;
                ShowSelectByMode();
                break;
            case ViewEvent.SelectedWay:
                // Same rule as the mode choice above: a way is always set on Temp.
                MapManager.Instance.currentMap = MapManager.Instance.Temp;
                MapManager.Instance.currentMap.gameWay = (Map.GameWay) (int) o;
                ShowSelectByMode();
                break;
            case ViewEvent.SelectedScene:
                // Scene and weather are written into whatever currentMap is at the moment, which
                // after a mode or way choice is Temp.
                MapManager.Instance.currentMap.sceneId = (int) o;
                ShowSelectByScene();
                break;
            case ViewEvent.SelectedWeather:
                MapManager.Instance.currentMap.weather = (int) o;
                ShowSelectByScene();
                break;
            case ViewEvent.UnLocked:
                UnLockedMap((int) o);
                break;
            case ViewEvent.Next:
                // Next swaps the mode panel for one of two panels, the career map grid or the
                // scene and weather panel. It then hides Next and shows Play.
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.CAREER)
                {
                    ViewComponent.imgMaps.gameObject.SetActive(true);
                    ViewComponent.imgMapInfo.gameObject.SetActive(true);
                    ViewComponent.imgSelectModePanel.gameObject.SetActive(false);
                    ViewComponent.imgSelectScenePanel.gameObject.SetActive(false);
                    ShowCareerMap();
                }
                else
                {
                    ViewComponent.imgMaps.gameObject.SetActive(false);
                    ViewComponent.imgMapInfo.gameObject.SetActive(false);
                    ViewComponent.imgSelectModePanel.gameObject.SetActive(false);
                    ViewComponent.imgSelectScenePanel.gameObject.SetActive(true);
                    ShowSelectByScene();
                }
                ViewComponent.btnNext.gameObject.SetActive(false);
                ViewComponent.btnPlay.gameObject.SetActive(true);
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel,1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.FreeCoins:
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }

    /// <summary>
    /// Makes mapList[i] current and disables Play while that map is locked. i must be a valid
    /// mapList index.
    /// </summary>
    private void SelectedMap(int i)
    {
        MapManager.Instance.currentMap = MapManager.Instance.mapList[i];
        if (MapManager.Instance.mapList[i].Locked)
        {
            ViewComponent.btnPlay.interactable = false;
        }
        else
        {
            ViewComponent.btnPlay.interactable = true;
        }
        ViewComponent.ShowMap(MapManager.Instance.currentMap);
    }

    public void ShowSelectByCar()
    {
        ViewComponent.ShowSelectByCar(CarManager.Instance.currentCar.name);
    }

    /// <summary>
    /// Redraws the mode panel from the player's lock flags and always works on Temp. If currentMap
    /// is a career map, it switches to Temp and resets the mode to CAREER, which discards an
    /// earlier mode choice. Endless and Time show the best score of the chosen way, and Free shows
    /// none.
    /// </summary>
    public void ShowSelectByMode()
    {
        if (MapManager.Instance.currentMap != MapManager.Instance.Temp)
        {
            MapManager.Instance.currentMap = MapManager.Instance.Temp;
            MapManager.Instance.currentMap.gameMode = Map.GameMode.CAREER;
        }

        // Stays 0 unless the way is One or Two. For example, Endless with gameWay No passes a
        // score of 0.
        float bestScore = 0;
        switch (MapManager.Instance.currentMap.gameMode)
        {
        case Map.GameMode.CAREER:
            // Career shows neither way as locked, a score of 0 and unlock levels of 0.
            ViewComponent.ShowSelectByMode(false, false,0f,0,0,MapManager.Instance.currentMap);
                break;
            case Map.GameMode.ENDLESS:
	            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
	            {
		            // A way that is still locked cannot stay selected and falls back to
		            // GameWay.No, yet its score is still read. For example, Endless with way Two
		            // while EndlessTwoWayLocked is true becomes No, and EndLessTwoScore is still
		            // passed to the view.
		            if (PlayerManager.Instance.player.EndlessOneWayLocked)
		            {
			            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
		            }
		            bestScore = PlayerManager.Instance.player.EndLessOneScore;
	            }else
		            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		            {
			            if (PlayerManager.Instance.player.EndlessTwoWayLocked)
			            {
				            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
			            }
			            bestScore = PlayerManager.Instance.player.EndLessTwoScore;
		            }
                        ViewComponent.ShowSelectByMode(
                            PlayerManager.Instance.player.EndlessOneWayLocked,
                            PlayerManager.Instance.player.EndlessTwoWayLocked,
                            bestScore,
                            GameData.endlessOneWayLockedLevel,GameData.endlessTwoWayLockedLevel,MapManager.Instance.currentMap);
                break;
            case Map.GameMode.TIME:
	            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
	            {
		            if (PlayerManager.Instance.player.TimeOneWayLocked)
		            {
			            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
		            }
		            bestScore = PlayerManager.Instance.player.TimeOneScore;
	            }else
		            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		            {
			            if (PlayerManager.Instance.player.TimeTwoWayLocked)
			            {
				            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
			            }
			            bestScore = PlayerManager.Instance.player.TimeTwoScore;
		            }
                        ViewComponent.ShowSelectByMode(
                            PlayerManager.Instance.player.TimeOneWayLocked,
                            PlayerManager.Instance.player.TimeTwoWayLocked,
                            bestScore, GameData.timeOneWayLockedLevel,GameData.timeTwoWayLockedLevel,MapManager.Instance.currentMap);
                break;
            case Map.GameMode.FREE:
	            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.One)
	            {
		            if (PlayerManager.Instance.player.FreeOneWayLocked)
		            {
			            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
		            }
	            }else
		            if (MapManager.Instance.currentMap.gameWay == Map.GameWay.Two)
		            {
			            if (PlayerManager.Instance.player.FreeTwoWayLocked)
			            {
				            MapManager.Instance.currentMap.gameWay = Map.GameWay.No;
			            }
		            }
                        ViewComponent.ShowSelectByMode(
                            PlayerManager.Instance.player.FreeOneWayLocked,
                            PlayerManager.Instance.player.FreeTwoWayLocked ,
                            0,GameData.freeOneWayLockedLevel,GameData.freeTwoWayLockedLevel,MapManager.Instance.currentMap);
                break;
        }
    }

    /// <summary>
    /// For sceneId 0 to 3, passes that scene's day, dusk and night lock flags and unlock levels
    /// together with the chosen weather. Any other sceneId leaves the panel untouched.
    /// </summary>
    public void ShowSelectByScene()
    {
        switch (MapManager.Instance.currentMap.sceneId)
            {
            case 0:
                ViewComponent.ShowSelectByScene(0,
                    PlayerManager.Instance.player.Scene0DayLocked,
                    PlayerManager.Instance.player.Scene0DuskLocked,
                    PlayerManager.Instance.player.Scene0NightLocked,
                    GameData.scene0dayLockedLevel,
                    GameData.scene0duskLockedLevel,
                    GameData.scene0nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 1:
                ViewComponent.ShowSelectByScene(1,
                    PlayerManager.Instance.player.Scene1DayLocked,
                    PlayerManager.Instance.player.Scene1DuskLocked,
                    PlayerManager.Instance.player.Scene1NightLocked,
                    GameData.scene1dayLockedLevel,
                    GameData.scene1duskLockedLevel,
                    GameData.scene1nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 2:
                ViewComponent.ShowSelectByScene(2,
                    PlayerManager.Instance.player.Scene2DayLocked,
                    PlayerManager.Instance.player.Scene2DuskLocked,
                    PlayerManager.Instance.player.Scene2NightLocked,
                    GameData.scene2dayLockedLevel,
                    GameData.scene2duskLockedLevel,
                    GameData.scene2nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
            case 3:
                ViewComponent.ShowSelectByScene(3,
                    PlayerManager.Instance.player.Scene3DayLocked,
                    PlayerManager.Instance.player.Scene3DuskLocked,
                    PlayerManager.Instance.player.Scene3NightLocked,
                    GameData.scene3dayLockedLevel,
                    GameData.scene3duskLockedLevel,
                    GameData.scene3nightLockedLevel,
                    MapManager.Instance.currentMap.weather);
                break;
        }
    }

    /// <summary>
    /// Marks each map's lock image, then selects the last unlocked map in list order. For example,
    /// with maps 0, 1 and 2 unlocked and the rest locked, lastOpen ends at 2, so map 2 becomes
    /// current and the car icon moves onto its thumbnail. If every map is locked, lastOpen stays 0.
    /// </summary>
    public void ShowCareerMap()
    {
        var lastOpen = 0;
        for (var i = 0; i < MapManager.Instance.mapList.Count; i++)
        {
            ViewComponent.UpdateShowImgLocked(i, MapManager.Instance.mapList[i].Locked);
            if (!MapManager.Instance.mapList[i].Locked) lastOpen = i;
        }
        MapManager.Instance.currentMap = MapManager.Instance.mapList[lastOpen];
        ViewComponent.ShowMap(MapManager.Instance.currentMap);
        // selectMapImgs is indexed by the same position as mapList, so it needs an entry at
        // lastOpen. The highlight sprite and the 1.5 scale mark the chosen map.
        ViewComponent.imgcar.transform.position = ViewComponent.selectMapImgs[lastOpen].transform.position;
        ViewComponent.selectMapImgs[lastOpen].sprite = ViewComponent.currentMap;
        ViewComponent.selectMapImgs[lastOpen].transform.localScale = new Vector3(1.5f,1.5f,1.5f);
    }

    /// <summary>
    /// Refreshes the coin label after coins change, as in UnLockedMap.
    /// </summary>
    public void UpdateCoins()
    {
        ViewComponent.txtPlayerCoin.text = PlayerManager.Instance.player.Coins.ToString();
    }

    public void UpdateTickets()
    {
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
    }
    /// <summary>
    /// Buys one locked option for 5000 coins. When GetCoins(5000) returns false, a tip is shown and
    /// nothing changes. Otherwise the coin label is refreshed and lockedid picks what to open: 0
    /// and 1 open the One or Two way of the current mode, and 2, 3 and 4 open day, dusk or night of
    /// the current scene. The option just opened is then selected and the panel redrawn.
    /// </summary>
    public void UnLockedMap(int lockedid)
    {
        if (!PlayerManager.Instance.GetCoins( 5000))
        {
            TipViewPresenter.Instance.UpdateTipMessage("NOT Enough Coins");
            return;
        }
        UpdateCoins();
        switch (lockedid)
        {
            case 0:
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.ENDLESS)
                {
                    PlayerManager.Instance.player.EndlessOneWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.TIME)
                {
                    PlayerManager.Instance.player.TimeOneWayLocked = false;
                }else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.FREE)
                {
                    PlayerManager.Instance.player.FreeOneWayLocked = false;
                }
                // Selecting the way after its flag is cleared keeps ShowSelectByMode from
                // resetting it to No.
                MapManager.Instance.currentMap.gameWay = Map.GameWay.One;
                ShowSelectByMode();
                break;
            case 1:
                if (MapManager.Instance.currentMap.gameMode == Map.GameMode.ENDLESS)
                {
	                PlayerManager.Instance.player.EndlessTwoWayLocked = false;
                }
                else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.TIME)
                {
	                PlayerManager.Instance.player.TimeTwoWayLocked = false;
                }else if (MapManager.Instance.currentMap.gameMode == Map.GameMode.FREE)
                {
                    PlayerManager.Instance.player.FreeTwoWayLocked = false;
                }
                MapManager.Instance.currentMap.gameWay = Map.GameWay.Two;
                ShowSelectByMode();
                break;
            case 2:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
	                PlayerManager.Instance.player.Scene0DayLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1DayLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2DayLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3DayLocked = false;
                }
                // The weather number follows the slot: 2 gives 0, 3 gives 1 and 4 gives 2. It
                // matches the flag just cleared and the scene name built in ShowLoad.
                MapManager.Instance.currentMap.weather = 0;
                ShowSelectByScene();
                break;
            case 3:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
                    PlayerManager.Instance.player.Scene0DuskLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1DuskLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2DuskLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3DuskLocked = false;
                }
                MapManager.Instance.currentMap.weather = 1;
                ShowSelectByScene();
                break;
            case 4:
                if (MapManager.Instance.currentMap.sceneId == 0)
                {
                    PlayerManager.Instance.player.Scene0NightLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 1)
                {
                    PlayerManager.Instance.player.Scene1NightLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 2)
                {
                    PlayerManager.Instance.player.Scene2NightLocked = false;
                }else if (MapManager.Instance.currentMap.sceneId == 3)
                {
                    PlayerManager.Instance.player.Scene3NightLocked = false;
                }
                MapManager.Instance.currentMap.weather = 2;
                ShowSelectByScene();
                break;

        }
        // Reached for every lockedid once GetCoins has succeeded.
        TipViewPresenter.Instance.UpdateTipMessage("Unlocked Succeed");
    }
    /// <summary>
    /// Runs as the LoadGame callback. It shows the loading overlay and loads the scene named "Play"
    /// plus sceneId plus weather; for example, sceneId 2 and weather 1 give Play21.
    /// </summary>
    void ShowLoad()
    {
        ViewComponent.load.SetActive(true);
        SceneManager.LoadScene("Play"+MapManager.Instance.currentMap.sceneId+MapManager.Instance.currentMap.weather);
    }
}
