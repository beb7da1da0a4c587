/// <summary>
/// The race HUD's view, adding no members to ViewMono.
/// </summary>
public class GameView : ViewMono
{
}
