/// <summary>
/// The car screen's view, adding no members to ViewMono.
/// </summary>
public class CarsView : ViewMono
{
}
