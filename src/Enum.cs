/// <summary>
/// Shared enumerations used by the game's managers and presenters: camera slots, car grades, flare
/// kinds, game states, input sources, item kinds, panel events and road ways.
/// </summary>
public enum AIType
{
    Vertical,
    Chanage
}

public enum CameraType
{
    Left,
    Right,
    Center,
    Back,
    Forward
}

public enum CarLevel
{
    A,
    B,
    S,
}

public enum FlareType
{
    Negative,
    Positive
}

/// <summary>
/// GameMgr.GameState holds one of these. The menu sets HOME when it initialises, and the pause
/// panel sets PAUSE when it opens.
/// </summary>
public enum GameState
{
    HOME,
    CARSSELECT,
    PAUSE,
    OVER,
    PLAY,
	LEVEL
}

public enum GameStateWLT
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER,
}

public enum GameViewEvent
{
    Throttle,
    Full,
    Brake,
    Pause,
    Retry,
    Left,
    Right,
    Horn,
    ChangeCamera,
}

public enum InputType
{
    Keyboard,
    Mobile,
}

public enum ItemType
{
    Ring,
    Mirror,
    Spoiler,
}

public enum OverViewEvent
{
    Restart,
    Achievement,
    Menu,
    Free,
    Cancel,
    Rank,
    TG,
    Rate,
    Share
}

/// <summary>
/// Views raise these through OnSendMessage. Several presenters unbox the payload as an int:
/// SelectedMap carries a map index, UnLocked an unlock slot 0 to 4, and LoadScene or Back a 0 or
/// nonzero choice.
/// </summary>
public enum ViewEvent
{
    Sign,
    MoreGame,
    Back,
    Next,
    LoadScene,
    Exit,
    Rate,
    Share,
    Rank,
    Level,
	Achievement,
    Set,
    FreeCoins,
    FreeTickets,
	Game1,
	Game2,
    Game3,
    Game4,
    Game5,
	//car
	PreCar,
	NextCar,
	BuyCar,
	ShowColor,
	ChangeColor,
	ColorRest,
	ApplyColor,
	Upgrade,
    UnLocked,
    Bonus,
	//set
	Sound,
	Mirrors,
	CameraChange,
	ControlChange,
	Locked,
    SelectedMode,
    SelectedWay,
    SelectedScene,
    SelectedWeather,
    SelectedMap,
    //pause
    Resume,
    //over
    Restart,
    Menu,



    //control
    Left,
    Right,
    Brake,
    Throttle,
    Pause,
    Full,
    Horn,
}

public enum Way
{
    One,
    Two,
    Three,
    Foure
}
