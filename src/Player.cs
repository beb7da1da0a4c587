/*
 * Keeps the player's progress in PlayerPrefs, each property using its own name as the key through
 * CallerMemberName, so renaming a property moves its saved value to a new key. Int values default
 * to 0, except CurLevel, which defaults to 1. Each lock property is open once CurLevel reaches its
 * GameData level, or once its stored flag is 1. Its setter writes that flag: false stores 1 and
 * true stores 0.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs under the names below. A lock is open once the
/// player's level reaches its GameData level, or once bought.
/// </summary>
public class Player
{
    public int Coins { get { return GetInt(0); } set { SetInt(value); } }
    public int Tickets { get { return GetInt(0); } set { SetInt(value); } }
    public int CurLevel { get { return GetInt(1); } set { SetInt(value); } }
    public int CurrentExp { get { return GetInt(0); } set { SetInt(value); } }
    /// <summary>
    /// The exp needed grows with the level, e.g. level 3 needs 3 * 100 = 300.
    /// </summary>
    public int needExp { get { return CurLevel * GameData.levelExp; } }

    /// <summary>
    /// For example EndlessTwoWayLocked at CurLevel 2 with no stored flag is locked, since 2 &lt; 3
    /// and the flag reads 0. At level 3 it is open whatever the flag holds.
    /// </summary>
    public bool EndlessOneWayLocked { get { return Locked(GameData.endlessOneWayLockedLevel); } set { Buy(value); } }
    public bool EndlessTwoWayLocked { get { return Locked(GameData.endlessTwoWayLockedLevel); } set { Buy(value); } }
    public bool TimeOneWayLocked { get { return Locked(GameData.timeOneWayLockedLevel); } set { Buy(value); } }
    public bool TimeTwoWayLocked { get { return Locked(GameData.timeTwoWayLockedLevel); } set { Buy(value); } }
    public bool FreeOneWayLocked { get { return Locked(GameData.freeOneWayLockedLevel); } set { Buy(value); } }
    public bool FreeTwoWayLocked { get { return Locked(GameData.freeTwoWayLockedLevel); } set { Buy(value); } }

    public bool Scene0DayLocked { get { return Locked(GameData.scene0dayLockedLevel); } set { Buy(value); } }
    public bool Scene0DuskLocked { get { return Locked(GameData.scene0duskLockedLevel); } set { Buy(value); } }
    public bool Scene0NightLocked { get { return Locked(GameData.scene0nightLockedLevel); } set { Buy(value); } }
    public bool Scene1DayLocked { get { return Locked(GameData.scene1dayLockedLevel); } set { Buy(value); } }
    public bool Scene1DuskLocked { get { return Locked(GameData.scene1duskLockedLevel); } set { Buy(value); } }
    public bool Scene1NightLocked { get { return Locked(GameData.scene1nightLockedLevel); } set { Buy(value); } }
    public bool Scene2DayLocked { get { return Locked(GameData.scene2dayLockedLevel); } set { Buy(value); } }
    public bool Scene2DuskLocked { get { return Locked(GameData.scene2duskLockedLevel); } set { Buy(value); } }
    public bool Scene2NightLocked { get { return Locked(GameData.scene2nightLockedLevel); } set { Buy(value); } }
    public bool Scene3DayLocked { get { return Locked(GameData.scene3dayLockedLevel); } set { Buy(value); } }
    public bool Scene3DuskLocked { get { return Locked(GameData.scene3duskLockedLevel); } set { Buy(value); } }
    public bool Scene3NightLocked { get { return Locked(GameData.scene3nightLockedLevel); } set { Buy(value); } }

    /// <summary>
    /// Scores use the property name as the key through nameof and read 0 until first set.
    /// </summary>
    public float EndLessOneScore { get { return PlayerPrefs.GetFloat(nameof(EndLessOneScore)); } set { PlayerPrefs.SetFloat(nameof(EndLessOneScore), value); } }
    public float EndLessTwoScore { get { return PlayerPrefs.GetFloat(nameof(EndLessTwoScore)); } set { PlayerPrefs.SetFloat(nameof(EndLessTwoScore), value); } }
    public float TimeOneScore { get { return PlayerPrefs.GetFloat(nameof(TimeOneScore)); } set { PlayerPrefs.SetFloat(nameof(TimeOneScore), value); } }
    public float TimeTwoScore { get { return PlayerPrefs.GetFloat(nameof(TimeTwoScore)); } set { PlayerPrefs.SetFloat(nameof(TimeTwoScore), value); } }

    /// <summary>
    /// The compiler fills key with the calling property's name, e.g. Coins, so each property reads
    /// its own entry.
    /// </summary>
    static int GetInt(int defaultValue, [CallerMemberName] string key = null)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    static void SetInt(int value, [CallerMemberName] string key = null)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// The stored flag says the lock was bought.
    /// </summary>
    bool Locked(int level, [CallerMemberName] string key = null)
    {
        // Both tests must hold for a lock. Under Buy, a stored 1 opens it at any level. Reaching
        // the level opens it whatever the stored value.
        return CurLevel < level && PlayerPrefs.GetInt(key) == 0;
    }

    static void Buy(bool locked, [CallerMemberName] string key = null)
    {
        // Setting a lock property to true stores 0, but a lock already opened by level stays open,
        // because Locked tests the level first.
        PlayerPrefs.SetInt(key, locked ? 0 : 1);
    }
}
