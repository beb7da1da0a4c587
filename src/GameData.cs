/// <summary>
/// The game's fixed figures: the player levels that open each way and each time of day, and the
/// rest of the game's tuning.
/// </summary>
public static class GameData
{
    public const int endlessOneWayLockedLevel = 1;
    public const int endlessTwoWayLockedLevel = 3;
    public const int timeOneWayLockedLevel = 2;
    public const int timeTwoWayLockedLevel = 4;
    public const int freeOneWayLockedLevel = 1;
    public const int freeTwoWayLockedLevel = 2;

    public const int scene0dayLockedLevel = 1;
    public const int scene0duskLockedLevel = 2;
    public const int scene0nightLockedLevel = 3;
    public const int scene1dayLockedLevel = 2;
    public const int scene1duskLockedLevel = 3;
    public const int scene1nightLockedLevel = 4;
    public const int scene2dayLockedLevel = 3;
    public const int scene2duskLockedLevel = 4;
    public const int scene2nightLockedLevel = 5;
    public const int scene3dayLockedLevel = 4;
    public const int scene3duskLockedLevel = 5;
    public const int scene3nightLockedLevel = 6;

    // Exp needed per player level.
    public const int levelExp = 100;
    // Coins paid for watching a rewarded ad.
    public const int freeCoins = 1000;
    // Career map levels that earn the achievements, in GameManager's order.
    public static readonly int[] achievementLevels = { 1, 2, 3, 5, 7 };

    public const string packageName = "com.example.racing";
    public const string storeUrl = "https://play.google.com/store/apps/details?id=";
}
