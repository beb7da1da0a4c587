/*
 * Holds the pause menu's dropdowns and loading part, and writes sound and mirrors as on/off lines;
 * a true mute shows sound off.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono
{
    public Dropdown dropCamera;
    public Dropdown dropControl;
    public GameObject load;

    public void UpdateSound(bool mute)
    {
        shown["sound"] = mute ? "off" : "on";
    }

    public void UpdateMirrors(bool on)
    {
        shown["mirrors"] = on ? "on" : "off";
    }
}
