/*
 * Checks the first screen of a fresh start and the moves between the car, route and menu screens.
 */
using Xunit;

public class StartTests : HostTest
{
    [Fact]
    public void FreshMenuSceneShowsTheCarScreen()
    {
        Assert.Contains("[cars]", started);
        Assert.DoesNotContain("[menu]", started);
        Assert.Equal(GameState.HOME, GameMgr.Instance.GameState);
    }

    [Fact]
    public void CarScreenNextOpensRouteScreenAndBackOpensMenu()
    {
        var route = Run("cars Next");
        Assert.Contains("[map]", route);
        Assert.DoesNotContain("[cars]", route);
        Assert.Contains("car: Coupe", route);

        // Back from the route returns to the cars, and Back there opens the menu with menuBack
        // set.
        var menu = Run("map Back 0", "cars Back");
        Assert.True(GameMgr.Instance.menuBack);
        Assert.Contains("[menu]", menu);
        Assert.DoesNotContain("[cars]", menu);
    }
}
