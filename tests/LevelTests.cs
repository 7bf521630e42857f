/*
 * Plays the numbered level scenes with the same scripted input and checks failing, clearing, the
 * Levels_Unlocked count in prefs, and the Escape key. State 10 follows a fail, 4 the clear
 * animation and 5 the completed screen.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Level mode: failing, clearing, unlocking the next level, and Escape from every screen.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// Starts play and steers 250 pixels right, which reaches the end of levels 1 and 2 with no
    /// wait.
    /// </summary>
    private static readonly string[] Clear = { "click 540 1770", "touch 540 1536", "move 790 1536", "lift" };

    [Fact]
    public void SteeringOffTheLaneFailsTheLevel()
    {
        var host = Player.Play("level-1", "click 540 1770", "touch 540 1536", "move 200 1536", "wait 120");

        Assert.Equal(10, main_flow.game_state);
        Assert.Equal(new[] { "lose" }, AudioSource.played);
        Assert.True(Player.Drew("Level Failed") && Player.Drew("Restart") && Player.Drew("More Games") && Player.Drew("Rate"));

        // The button at 553, 1350 leads to level select, here from the fail screen and later from
        // the completed one.
        Player.Play(host, "click 553 1350");

        Assert.Contains("loaded: Level_Screen", host.happened);
    }

    [Fact]
    public void ReachingTheEndClearsTheLevelAndUnlocksTheNext()
    {
        var host = Player.Play("level-1", LevelTests.Clear);

        Assert.Equal(4, main_flow.game_state);
        Assert.Equal(new[] { "level_clear" }, AudioSource.played);

        // For 58 frames after the clear the state stays 4 while the ball settles near x 2, y 0.
        // Four more frames bring the completed screen and store 2 in Levels_Unlocked.
        Player.Play(host, "wait 58");

        Assert.Equal(4, main_flow.game_state);
        Assert.Equal(2, Player.X("ball"), 1);
        Assert.Equal(0, GameObject.Find("ball").transform.position.y, 1);

        Player.Play(host, "wait 4");

        Assert.Equal(5, main_flow.game_state);
        Assert.True(Player.Drew("Completed"));
        Assert.Equal(2, PlayerPrefs.GetInt("Levels_Unlocked", 1));

        Player.Play(host, "wait 30", "click 547 1215");

        Assert.Contains("loaded: level-2", host.happened);
    }

    [Fact]
    public void OnlyClearingTheHighestUnlockedLevelUnlocksAnother()
    {
        var prefs = Player.FreshPrefs();

        var host = Player.Play(new Host("level-1", prefs), LevelTests.Clear);
        // Ninety frames are enough to pass the clear animation before the select button is
        // pressed.
        Player.Play(host, "wait 90", "click 553 1350");
        Assert.Contains("loaded: Level_Screen", host.happened);

        Player.Play(host, "click 371 412");
        Assert.Contains("loaded: level-2", host.happened);

        Player.Play(host, LevelTests.Clear);
        Player.Play(host, "wait 90");
        Assert.Equal(3, PlayerPrefs.GetInt("Levels_Unlocked", 1));

        // Clearing level 1 again while 3 levels are unlocked leaves the count at 3, so only
        // clearing the highest unlocked level raises it.
        host = Player.Play(new Host("level-1", prefs), LevelTests.Clear);
        Player.Play(host, "wait 90");
        Assert.Equal(3, PlayerPrefs.GetInt("Levels_Unlocked", 1));
    }

    [Fact]
    public void EscapeLoadsMainFromEveryScreen()
    {
        foreach (var scene in new[] { "Endless", "level-1", "Level_Screen" })
        {
            // One frame runs first so the scene is live before Escape; each scene then loads Main,
            // level index 0.
            var host = Player.Play(scene, "wait", "esc");

            Assert.Contains("loaded: Main", host.happened);
            Assert.Equal(0, Application.loadedLevel);
        }
    }
}
