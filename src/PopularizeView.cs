/// <summary>
/// The promotion screen's view, adding no members to ViewMono.
/// </summary>
public class PopularizeView : ViewMono
{
}
