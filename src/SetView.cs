/*
 * Opens the settings window through ShowPanel and writes sound and mirrors as on/off lines, sound
 * off when muted.
 */
using UnityEngine.UI;

public class SetView : ViewMono
{
    public Dropdown dropCamera;
    public Dropdown dropControl;

    public void ShowSetWindow()
    {
        ShowPanel();
    }

    public void UpdateSound(bool mute)
    {
        shown["sound"] = mute ? "off" : "on";
    }

    public void UpdateMirrors(bool on)
    {
        shown["mirrors"] = on ? "on" : "off";
    }
}
