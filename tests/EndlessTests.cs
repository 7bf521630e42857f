/*
 * Drives the Endless scene through scripted clicks, touches, drags and frame waits, then checks
 * the static game state, the recorded sounds, the drawn GUI text and where the ball sits. The
 * state reads 1 after the start click and 10 after a loss. Each test gets a fresh prefs file,
 * except one that shares a file to carry the best score across runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Endless mode: start, steering, losing, the score and best, the game-over screen.
/// </summary>
public class EndlessTests
{
    [Fact]
    public void StartButtonStartsPlayAndIsIgnoredWhilePlaying()
    {
        // The start button sits near the bottom at 540, 1770; the click both starts play and
        // records the click sound.
        var host = Player.Play("Endless", "wait", "click 540 1770");

        Assert.Equal(1, main_flow.game_state);
        Assert.Equal(new[] { "click" }, AudioSource.played);

        // A second click on the same spot during play neither changes the state nor records a
        // sound. Five frames later the score and the best label both read 6, so the best keeps
        // pace with a run's score.
        Player.Play(host, "wait 5", "click 540 1770");

        Assert.Equal(1, main_flow.game_state);
        Assert.Empty(AudioSource.played);
        Assert.True(Player.Drew("6") && Player.Drew("\nBest 6"));
    }

    [Fact]
    public void FingerSteersByItsTravelSinceTheLastFrame()
    {
        var host = Player.Play("Endless", "click 540 1770", "touch 540 1536", "move 640 1536");

        // Steering follows the finger's travel: 100 pixels to the right moves the ball 100/192 of
        // a unit.
        Assert.Equal(100 / 192f, Player.X("ball"), 3);

        Player.Play(host, "move 700 1536", "lift", "wait");

        // A further 60 pixels adds 60/192, giving 160/192; lifting and waiting leave the ball
        // where it stopped.
        Assert.Equal(160 / 192f, Player.X("ball"), 3);
    }

    [Fact]
    public void NothingSteersBeforeStartOrAfterALoss()
    {
        var host = Player.Play("Endless", "touch 540 1536", "move 640 1536");

        // Before the start click the touch is ignored and the ball stays at 0.
        Assert.Equal(0, Player.X("ball"));

        Player.Play(host, "click 540 1770", "touch 540 1536", "move 200 1536", "wait", "touch 540 1536", "move 640 1536");

        Assert.Equal(10, main_flow.game_state);
        // The 340-pixel move left put the ball at -340/192 and lost the game; the touch and move
        // after the loss leave it there.
        Assert.Equal(-340 / 192f, Player.X("ball"), 3);
    }

    [Fact]
    public void SteeringOffTheLaneLosesOnce()
    {
        var host = Player.Play("Endless", "click 540 1770", "touch 540 1536", "move 200 1536", "wait 60");

        Assert.Equal(10, main_flow.game_state);
        // Sixty frames off the lane record the lose sound once and switch on post_score.
        Assert.Equal(new[] { "lose" }, AudioSource.played);
        Assert.Contains("switched on: post_score", host.happened);
    }

    [Fact]
    public void BestIsSavedOncePassedAndReadByANewStart()
    {
        var prefs = Player.FreshPrefs();

        // All three runs share one prefs file, so a best score written by one run is read by the
        // next.
        Player.Play(new Host("Endless", prefs), "click 540 1770", "wait 30");

        Assert.Equal(30, ((main_flow)GameObject.Find("mainflow").GetComponent(typeof(main_flow))).game_score);

        // A shorter 10-frame run must not lower the saved best, so the third run's start screen
        // still shows 30.
        Player.Play(new Host("Endless", prefs), "click 540 1770", "wait 10");

        Player.Play(new Host("Endless", prefs), "wait");

        Assert.True(Player.Drew("\nBest 30"));
    }

    [Fact]
    public void GameOverButtonsLeadWhereTheySay()
    {
        var host = Player.Play("Endless", "click 540 1770", "wait 20", "touch 540 1536", "move 200 1536", "wait 180");

        // The game-over screen shows the score and the best as separate labels, both 23 here.
        Assert.True(Player.Drew("GameOver") && Player.Drew("Score") && Player.Drew("\n23") && Player.Drew("Best") && Player.Drew("\n 23"));

        Player.Play(host, "click 553 1575");
        Assert.Contains("switched on: leaderboard", host.happened);

        Player.Play(host, "click 553 1425");
        // Each of these two buttons opens exactly one page, and the second also records a click
        // sound.
        Assert.Equal("https://store.example/apps/developer?id=Sample+Studio", Application.opened.Single());

        Player.Play(host, "click 547 1725");
        Assert.Equal("https://store.example/apps/details?id=com.example.lanegame", Application.opened.Single());
        Assert.Equal(new[] { "click" }, AudioSource.played);

        Player.Play(host, "click 277 1215");
        // Restart reloads Endless; five frames later play has not started and the score shows 0.
        Assert.Contains("loaded: Endless", host.happened);

        Player.Play(host, "wait 5");
        Assert.Equal(0, main_flow.game_state);
        Assert.True(Player.Drew("0"));

        // Losing again and pressing the button at 817, 1215 returns to the Main scene.
        Player.Play(host, "click 540 1770", "touch 540 1536", "move 200 1536", "wait 180", "click 817 1215");
        Assert.Contains("loaded: Main", host.happened);
    }
}
