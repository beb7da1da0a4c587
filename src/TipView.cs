using UnityEngine;

public class TipView : ViewMono
{
    /// <summary>The part of the tip that pops in.</summary>
    public Transform ui;

    public void UpdateTipMess(string message)
    {
        shown["message"] = message;
    }
}
