/// <summary>
/// The menu screen's view, adding no members to ViewMono.
/// </summary>
public class MenuView : ViewMono
{
}
