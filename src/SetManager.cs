using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs under their own names.
/// </summary>
public class SetManager : MonoBehaviour
{
    public static SetManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public bool SoundMute { get { return Get() == 1; } set { Set(value ? 1 : 0); } }
    public bool UseMirrors { get { return Get() == 1; } set { Set(value ? 1 : 0); } }
    public int CameraType { get { return Get(); } set { Set(value); } }
    public int ControlType { get { return Get(); } set { Set(value); } }
    public int RateNum { get { return Get(); } set { Set(value); } }

    /// <summary>
    /// Shows or hides the race car's rear-view mirrors.
    /// </summary>
    public void SetUseMirrors(bool on)
    {
        GameMgr.Instance.lineCarControl.mirrors.SetActive(on);
    }

    static int Get([CallerMemberName] string key = null)
    {
        return PlayerPrefs.GetInt(key);
    }

    static void Set(int value, [CallerMemberName] string key = null)
    {
        PlayerPrefs.SetInt(key, value);
    }
}
