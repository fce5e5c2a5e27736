/*
 * Play-mode tests drive a scene through scripted input and time steps, then check the physics,
 * logged sounds, saved prefs and UI they leave behind. Play and Start set up each scene, Run feeds
 * steps such as "press Fire1" or "wait 0.1", and Log, Pref, Text and Shown read back what
 * happened. The tests cover jumping and its feet collider, tile scoring, game-over saving, the
 * floor, the eyes, the cat's clips, the sliding cube and the camera.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void TapMakesAGroundedBirdJumpAndItsFeetComeBack()
    {
        Play();
        var bird = Obj("Rolly");
        var feet = bird.GetComponent<Jumpp>().CHILDCUBES.GetComponent<BoxCollider>();
        // The feet collider starts off and must still be off 0.47 s after the tap, then back on by
        // 0.57 s.
        Assert.False(feet.enabled);
        Run("press Fire1", "wait 0.02");
        Assert.True(bird.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.True(bird.GetComponent<Animation>().IsPlaying("Flapping"));
        Run("wait 0.45");
        Assert.False(feet.enabled);
        Run("wait 0.1");
        Assert.True(feet.enabled);
    }

    [Fact]
    public void AnimatorJumpBirdJumpsWithItsSoundAndItsFeetComeBackSooner()
    {
        Play(("Skittles", 1), ("Unlocks", 2), ("ActiveButton", 0), ("UnlockIndex", 1));
        var bird = Obj("Skittles");
        var feet = bird.GetComponent<AnimatorJump>().animationsObj.GetComponent<BoxCollider>();
        Run("press Fire1", "wait 0.02");
        Assert.True(bird.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.True(bird.GetComponent<Animation>().IsPlaying("Flapping"));
        Assert.Contains("Skittles plays JumpingSound", Log);
        // This bird's feet return after about 0.17 s, sooner than the tapped bird's feet in the
        // first test.
        Assert.False(feet.enabled);
        Run("wait 0.15");
        Assert.True(feet.enabled);
    }

    [Fact]
    public void ReleasingEarlyCutsTheRiseAndFallsPullHarder()
    {
        float Apex(string hold)
        {
            // Fresh runs before Play, so each Apex call starts from a new scene and the two jumps
            // cannot affect each other.
            Fresh();
            Play();
            var body = Obj("Rolly").GetComponent<Rigidbody>();
            Run("press Fire1", "wait " + hold, "release Fire1");
            while (body.velocity.y > 0) Run("wait 0.02");
            float falling = body.velocity.y;
            Run("wait 0.02");
            // One 0.02 s wait must change the falling velocity by 2.5 times gravity over a 1/60 s
            // step, to three decimals; with a gravity of −9.81 that is about −0.409.
            Assert.Equal(Physics.gravity.y * 2.5f / 60f, body.velocity.y - falling, 3);
            return body.transform.position.y;
        }
        // Releasing after 0.05 s must peak at least 0.5 units lower than holding for 0.5 s.
        Assert.True(Apex("0.05") < Apex("0.5") - 0.5f);
    }

    [Theory]
    [InlineData(null, 0, 0)]
    [InlineData("0.1", 1, 1)]
    [InlineData("0.3", 1, 0)]
    public void TileSlidesUnderAJumpingBirdOrPushesItOff(string tapAfter, int score, int accurate)
    {
        Play();
        Assert.NotNull(Obj("Tile 1"));
        if (tapAfter != null) Run("wait " + tapAfter, "press Fire1", "wait 0.1", "release Fire1");
        Run("wait 1.5");
        // The next tile is named from the score, so a score of 1 expects "Tile 2".
        Assert.NotNull(Obj("Tile " + (score + 1)));
        Run("wait 4");
        Assert.Contains("Rolly plays Scream", Log);
        Assert.Equal(score, Pref("score"));
        Assert.Equal(accurate, Pref("AccuratePlacement"));
        Assert.Equal(accurate, Pref("Diamond"));
    }

    [Fact]
    public void GameOverSavesTheResultsAndBringsTheMenuBack()
    {
        Play(("TotalScore", 10), ("AccuratePlacement", 5), ("Diamond", 7));
        Run("wait 0.1", "press Fire1", "wait 0.1", "release Fire1");
        while (!Log.Contains("plays Scream")) Run("wait 0.05");
        Run("wait 1.9");
        Assert.Null(Obj("Rolly"));
        Run("wait 0.2");
        // Scream must be logged exactly once, even after the extra waits.
        Assert.Single(Log.Split('\n'), l => l.Contains("plays Scream"));
        Assert.Contains("Score post Success", Log);
        // Each seeded total goes up by one: TotalScore 10 becomes 11, AccuratePlacement 5 becomes
        // 6, and Diamond 7 becomes 8.
        Assert.Equal(new[] { 1, 11, 6, 8, 2 }, new[] { "score", "TotalScore", "AccuratePlacement", "Diamond", "GameCounter" }.Select(Pref));
        Assert.Equal("1", Text("ScoreText"));
        Assert.True(Shown("Rolly") && Shown("MenuPanel"));
    }

    [Fact]
    public void WhatFallsOntoTheFloorIsDestroyed()
    {
        Start();
        Run("click MainMenu.TabToPlay");
        var crate = new GameObject("Crate");
        crate.AddComponent<Rigidbody>();
        crate.AddComponent<BoxCollider>();
        crate.transform.position = new Vector3(0f, -15f, 0f);
        Run("wait 1");
        // Unity overloads == so that a destroyed object compares equal to null, which is why the
        // test uses this comparison instead of Assert.Null.
        Assert.True(crate == null);
    }

    [Fact]
    public void EyesRiseForOneRealSecondAndTheLeftEyeGrowsAfterATap()
    {
        Start();
        var eyes = Obj("Rolly").GetComponent<EyesJumpAnimator>();
        Run("click EyesJumpAnimator.JumpEyes");
        Assert.True(eyes.EyeLeft.GetBool("MovingEye") && eyes.EyeRight.GetBool("MovingEyes"));
        Run("wait 1.05");
        Assert.False(eyes.EyeLeft.GetBool("MovingEye") || eyes.EyeRight.GetBool("MovingEyes"));

        var left = eyes.EyeLeft.transform;
        Run("click MainMenu.TabToPlay", "wait 0.5");
        // The left eye keeps scale 1 until a tap.
        Assert.Equal(1f, left.localScale.x);
        Run("press Fire1", "wait 0.5");
        Assert.InRange(left.localScale.x, 1.001f, 2f);
    }

    [Fact]
    public void CatQueuesItsClipsAndCallThisWaitsHalfARealSecond()
    {
        Start();
        var cat = Get<CatScript>();
        Run("click CatScript.CallThis");
        Assert.InRange(cat.ab, 0, 3);
        // Setting -1 here shows whether the next click picks a new clip: a click after 0.4 s must
        // leave ab alone, and one after 0.55 s must set it again.
        cat.ab = -1;
        Run("wait 0.4", "click CatScript.CallThis");
        Assert.Equal(-1, cat.ab);
        Run("wait 0.15", "click CatScript.CallThis");
        Assert.InRange(cat.ab, 0, 3);

        var clips = new List<string>();
        Run("click MainMenu.TabToPlay", "wait 0.5");
        for (int i = 0; i < 4; i++)
        {
            clips.Add(cat.anim.Playing);
            Run("wait 1");
        }
        // Sampling once per second after play begins must give this exact order of clips.
        Assert.Equal(new[] { "Eat", "Jump", "Eat", "sound" }, clips);
        Assert.InRange(cat.anim.Queued, 0, 3);
    }

    [Fact]
    public void CubeSlidesToItsPlaceInAThirdOfLerptimeAndStays()
    {
        Start();
        var cube = Obj("Cube").transform;
        var place = new Vector3(-0.02f, 2.08f, 0.22f);
        Run("click MainMenu.TabToPlay", "wait 1.6");
        // At 1.6 s the cube must still be on its way, and by 1.7 s it must sit within 0.001 of its
        // place and stay there.
        Assert.True((cube.position - place).magnitude > 0.01f);
        Run("wait 0.1");
        Assert.True((cube.position - place).magnitude < 0.001f);
        Run("wait 2");
        Assert.True((cube.position - place).magnitude < 0.001f);
    }

    [Fact]
    public void CameraReadsTheCatsClipEveryFrameWithoutError()
    {
        Start();
        Run("click MainMenu.TabToPlay", "wait 1");
        // Any exception text in the log during the first second fails the test.
        Assert.DoesNotContain("Exception", Log);
    }
}
