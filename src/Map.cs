/// <summary>
/// A race: its mode, road and scene. A career map's Id is its index in MapManager.mapList.
/// </summary>
public class Map
{
    public enum GameMode
    {
        CAREER,
        ENDLESS,
        TIME,
        FREE
    }

    public enum GameWay
    {
        No,
        One,
        Two
    }

    public int Id;
    public GameMode gameMode;
    public GameWay gameWay;
    // 0..3
    public int sceneId;
    // 0 day, 1 dusk, 2 night
    public int weather;

    /// <summary>
    /// A career map is locked past the player's map level.
    /// </summary>
    public bool Locked
    {
        get { return Id > PlayerManager.Instance.MapLevel; }
    }
}
