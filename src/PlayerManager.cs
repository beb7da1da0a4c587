using UnityEngine;

public class PlayerManager : MonoBehaviour
{
    public static PlayerManager Instance;
    public Player player;

    void Awake()
    {
        Instance = this;
        player = new Player();
    }

    /// <summary>
    /// The last open career map, kept in PlayerPrefs.
    /// </summary>
    public int MapLevel
    {
        get { return PlayerPrefs.GetInt("MapLevel"); }
        set { PlayerPrefs.SetInt("MapLevel", value); }
    }

    /// <summary>
    /// Spends n coins and returns true, or returns false and spends none.
    /// </summary>
    public bool GetCoins(int n)
    {
        if (player.Coins < n) return false;
        player.Coins -= n;
        return true;
    }
}
