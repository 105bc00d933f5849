/*
 * Checks scene changes, the menu click sound, background scrolling, pausing and the music switch
 * by sending host commands and reading the screen name, printed output and object state.
 */
using UnityEngine;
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
        // Escape from the introduction leads back to the menu, where Quit sets the engine's quit
        // flag.
        Run("Escape", "Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ClickInTheMenuPlaysTheClickSound()
    {
        Run("click");
        Assert.Contains("sound: 点击音效", printed.ToString());
    }

    [Fact]
    public void OneBackgroundScrollsLeftAndIsReplacedPastTheEdge()
    {
        Run("Play", "1");
        Transform bg = Host.Named("bg(Clone)").transform;
        float x = bg.position.x;
        Run("1");
        // The background moves 5 units a second, so one second later it sits 5 to the left.
        Assert.Equal(x - 5, bg.position.x, 1);
        // Six seconds later it has passed the edge, and exactly one copy is left, placed beyond x
        // = 10.
        Run("6");
        Assert.Single(Engine.objects, o => o.name == "bg(Clone)");
        Assert.True(Host.Named("bg(Clone)").transform.position.x > 10);
    }

    [Fact]
    public void PStopsAndResumesTimeAndEscapeLeaves()
    {
        Run("Play", "1", "P");
        Transform bg = Host.Named("bg(Clone)").transform;
        float x = bg.position.x;
        // While paused, the background holds still and the screen reports paused; after resuming
        // it moves more than 4 units in a second.
        Run("1");
        Assert.Equal(x, bg.position.x);
        Assert.Contains("paused", Host.Screen());
        Run("P", "1");
        Assert.True(bg.position.x < x - 4);
        Run("Escape");
        Assert.StartsWith("menu", Host.Screen());
    }

    [Fact]
    public void MusicTurnsToTheSecondOnceTheBossComes()
    {
        Run("Play", "1");
        Assert.True(Host.Named("music1").activeSelf && !Host.Named("music2").activeSelf);
        // A count of 31 brings the boss, which swaps music1 for music2.
        Get<bulletcloner>("bulletctr").count = 31;
        Run("0.1");
        Assert.True(Host.Named("music2").activeSelf && !Host.Named("music1").activeSelf);
    }
}
