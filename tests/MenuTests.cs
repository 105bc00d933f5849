using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void PlayIntroductionEscapeAndQuitMoveBetweenScenes()
    {
        Run("Play");
        Assert.NotNull(Host.Named("player"));
        Run("Escape");
        Assert.StartsWith("menu", Host.Screen());
        Run("Introduction");
        Assert.StartsWith("introduction", Host.Screen());
        Run("Escape", "Quit");
        Assert.True(UnityEngine.Engine.quit);
    }
}
