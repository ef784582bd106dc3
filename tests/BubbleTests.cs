/*
 * Each test rebuilds the shared scene with Build, drives it with Run and Step, and checks the
 * bubble, the game, the audio source and the button through Scene's static fields.
 */
using UnityEngine;
using Xunit;
using static Scene;

// One class: the tests share the scene, so they must not run in parallel.
public class BubbleTests {

    /// <summary>
    /// The span counts from this call: LivesFor(5) runs 245 frames and expects the bubble, then 10
    /// more frames, 5.1 s in all, and expects it gone.
    /// </summary>
    static void LivesFor(float seconds)
    {
        Run(seconds - 0.1f);
        Assert.True(alive);
        Run(0.2f);
        Assert.False(alive);
    }

    [Theory]
    [InlineData(false, 3)]
    [InlineData(true, 0)]
    public void RisesMoveSpeedPerSecondUnlessOnMenu(bool onmenu, float y)
    {
        Build("x");
        bubble.onmenu = onmenu;
        Run(1);
        Assert.Equal(y, bubble.transform.position.y, 3);
    }

    [Theory]
    [InlineData("timeBonus", "tap", 5, 9, 0, 0)]
    [InlineData("ManyScore", "e", 0, 0, 50, 149)]
    public void PaysOutOnceAndPops(string actoin, string input, int secondsMin, int secondsMax, int scoreMin, int scoreMax)
    {
        Build(actoin);
        // currentScore is static and Build does not reset it, so only the change is checked.
        int score = Game.currentScore;
        Run(1);
        Step(input);
        int seconds = game.SecondsCounter;
        Assert.InRange(seconds, secondsMin, secondsMax);
        Assert.InRange(Game.currentScore - score, scoreMin, scoreMax);
        Assert.False(bubble.Bures.activeSelf);
        Assert.True(bubble.boom.activeSelf);
        Assert.True(bubble.animBoom.GetBool("boom"));
        score = Game.currentScore;
        Step(input);
        Assert.Equal(seconds, game.SecondsCounter);
        Assert.Equal(score, Game.currentScore);
        LivesFor(3);
    }

    [Theory]
    [InlineData("ManyScore", 2)]
    [InlineData("timeBonus", 1)]
    public void SoundRepeatsUntilTheTapPlaysClip0(string actoin, int clip)
    {
        // This static setting is not reset by Build and stays 0.6 for later tests.
        GlobalSettin.sound = 0.6f;
        Build(actoin);
        Run(1);
        Assert.Equal(0.2f, bubble.GetComponent<AudioSource>().volume, 3);
        Step("tap");
        Run(1);
        Assert.Equal(new[] { clip, 0 }, clips);
    }

    [Fact]
    public void ExpiresFiveSecondsAfterItAppears()
    {
        Build("x");
        LivesFor(5);
    }

    [Fact]
    public void PauseStopsMovingPayingAndExpiry()
    {
        Build("timeBonus");
        Run(1);
        Step("pause");
        // Six paused seconds pass the five-second span, yet the bubble must still be there and
        // then live five more seconds after resuming.
        Run(6);
        Step("tap");
        Step("e");
        Assert.Equal(3, bubble.transform.position.y, 3);
        Assert.Equal(0, game.SecondsCounter);
        Step("resume");
        LivesFor(5);
    }

    [Fact]
    public void ButtonGrowsWhilePressed()
    {
        Build("x");
        // No frame runs between press and release, so the scale changes inside the message
        // handlers themselves.
        Step("press");
        Assert.Equal(1.05f, button.transform.localScale.x, 3);
        Step("release");
        Assert.Equal(1f, button.transform.localScale.x, 3);
    }
}
