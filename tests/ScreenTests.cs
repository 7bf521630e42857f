/*
 * Checks the level select grid's colours and clicks, the lane following a mouse drag, and that the
 * GUI drawn at scaled size receives clicks at the same place.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The level select grid, dragging the lane with the mouse, and the scaled GUI layout.
/// </summary>
public class ScreenTests
{
    [Fact]
    public void LevelSelectShowsUnlockedLevelsAndOpensOnlyThose()
    {
        var host = new Host("Level_Screen", Player.FreshPrefs());
        // Set before the first frame so the grid draws with three levels unlocked.
        PlayerPrefs.SetInt("Levels_Unlocked", 3);

        Player.Play(host, "wait");
        Assert.Equal(Color.green, ScreenTests.Colour("2"));
        Assert.Equal(Color.gray, ScreenTests.Colour("4"));
        // Level 3, the newest unlocked, pulses: its green channel starts under 0.1, passes 0.5
        // after 45 frames and falls again within 40 more.
        var dark = ScreenTests.Colour("3").g;

        Player.Play(host, "wait 45");
        var bright = ScreenTests.Colour("3").g;
        Player.Play(host, "wait 40");
        Assert.True(dark < 0.1f && bright > 0.5f && ScreenTests.Colour("3").g < bright);

        // A click away from any unlocked cell loads nothing.
        Player.Play(host, "click 101 712");
        Assert.Empty(host.happened);

        Player.Play(host, "click 641 412");
        Assert.Contains("loaded: level-3", host.happened);
    }

    [Fact]
    public void LaneFollowsTheMouseButNotWhilePlaying()
    {
        var host = Player.Play("Endless", "click 540 960", "drag 640 960", "drag 640 960");

        // Dragging 100 pixels moves the track 100/192; a second drag to the same point adds
        // nothing, so the track follows the change between drags.
        Assert.Equal(100 / 192f, Player.X("track"), 3);

        Player.Play(host, "click 540 1770", "drag 740 1770");

        Assert.Equal(1, main_flow.game_state);
        // Once play starts, a 100-pixel drag leaves the track in place.
        Assert.Equal(100 / 192f, Player.X("track"), 3);
    }

    [Fact]
    public void ClicksLandWhereTheScaledLayoutDrewTheButton()
    {
        var host = Player.Play("Endless", "wait");

        // The first drawn control, the start button, spans y 1620 to 1920 across the full
        // 1080-pixel width.
        Assert.Equal(new Rect(0, 1620, 1080, 300), GUI.drawn[0].rect);

        Player.Play(host, "click 400 1200");
        Assert.Equal(0, main_flow.game_state);

        // A click at y 1640 lies inside that rect and starts play, while y 1200 above it did
        // nothing.
        Player.Play(host, "click 400 1640");
        Assert.Equal(1, main_flow.game_state);
    }

    private static Color Colour(string level)
    {
        return GUI.drawn.Find(d => d.text == level).color;
    }
}
