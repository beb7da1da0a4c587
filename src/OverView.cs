/*
 * Opens the over screen with one result line, where time over outranks isWin. UpdateOverInfo adds
 * the race's four figures as text lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView : ViewMono
{
    public Image imgRate;
    public GameObject load;

    public void Show(bool isWin, bool isTimeOver)
    {
        ShowPanel();
        shown["result"] = isTimeOver ? "time over" : isWin ? "win" : "lose";
    }

    public void UpdateOverInfo(OverArgs oa)
    {
        shown["score"] = oa.score.ToString();
        shown["distance"] = oa.distance.ToString();
        shown["time"] = oa.time.ToString();
        shown["coins"] = oa.coins.ToString();
    }
}
