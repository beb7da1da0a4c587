/// <summary>
/// The race's figures that the over screen shows.
/// </summary>
public class OverArgs
{
    public float score;
    public float distance;
    public float time;
    public int coins;
}
