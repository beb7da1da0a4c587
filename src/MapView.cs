/*
 * Writes the route screen's state into the view's shown lines, keyed by topic, for whatever reads
 * them. ShowSelectByMode also switches the panels and buttons to the mode step. It clears the map
 * and scene lines that ShowMap, ShowSelectByScene and UpdateShowImgLocked wrote. The public fields
 * are the parts a scene fills in by name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MapView : ViewMono
{
    public Text txtPlayerCoin;
    public Text txtPlayerTickets;
    public Image imgMaps;
    public Image imgMapInfo;
    public Image imgSelectModePanel;
    public Image imgSelectScenePanel;
    public Image imgcar;
    public Image[] selectMapImgs;
    public Sprite currentMap;
    public Button btnNext;
    public Button btnPlay;
    public GameObject load;

    /// <summary>
    /// Indexed by a map's weather, 0 to 2; any other value throws.
    /// </summary>
    static readonly string[] Weathers = { "day", "dusk", "night" };

    public void ShowPlayerLevel(int level, int exp, int needExp)
    {
        // For example level 2 with 50 of 200 exp shows "2, exp 50/200".
        shown["level"] = level + ", exp " + exp + "/" + needExp;
    }

    public void ShowSelectByCar(string carName)
    {
        shown["car"] = carName;
    }

    /// <summary>
    /// Opens the mode panel, with Next, and shows the chosen mode and way.
    /// </summary>
    public void ShowSelectByMode(bool oneLocked, bool twoLocked, float bestScore, int oneLevel, int twoLevel, Map map)
    {
        imgMaps.gameObject.SetActive(false);
        imgMapInfo.gameObject.SetActive(false);
        imgSelectModePanel.gameObject.SetActive(true);
        imgSelectScenePanel.gameObject.SetActive(false);
        btnNext.gameObject.SetActive(true);
        btnPlay.gameObject.SetActive(false);
        // ToList copies the keys first, so the removals do not change the collection being
        // enumerated. Every key starting with map or scene goes, including the per-icon "map 03"
        // lines.
        foreach (var key in shown.Keys.Where(k => k.StartsWith("map") || k.StartsWith("scene")).ToList()) shown.Remove(key);
        shown["mode"] = map.gameMode + ", way " + map.gameWay;
        shown["one way"] = Lock(oneLocked, oneLevel);
        shown["two way"] = Lock(twoLocked, twoLevel);
        shown["best score"] = bestScore.ToString();
    }

    public void ShowSelectByScene(int sceneId, bool dayLocked, bool duskLocked, bool nightLocked, int dayLevel, int duskLevel, int nightLevel, int weather)
    {
        shown["scene"] = sceneId + ", " + Weathers[weather];
        shown["scene day"] = Lock(dayLocked, dayLevel);
        shown["scene dusk"] = Lock(duskLocked, duskLevel);
        shown["scene night"] = Lock(nightLocked, nightLevel);
    }

    public void ShowMap(Map map)
    {
        // For example map 5, with sceneId 1 and weather 1, while MapLevel is 3, shows "5: scene 1,
        // dusk, locked".
        shown["map"] = map.Id + ": scene " + map.sceneId + ", " + Weathers[map.weather] + (map.Locked ? ", locked" : "");
    }

    public void UpdateShowImgLocked(int i, bool locked)
    {
        // D2 pads the index, so icon 3 gets the key "map 03". Because the key starts with map,
        // ShowSelectByMode clears it.
        shown["map " + i.ToString("D2")] = locked ? "locked" : "open";
    }

    static string Lock(bool locked, int level)
    {
        return locked ? "locked until level " + level : "open";
    }
}
