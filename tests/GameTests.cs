/*
 * Drives the example through Game.Start and Game.Play as the console host does, then checks the
 * printed screen or reads objects from Engine.objects. Each test loads its own scene, which
 * replaces the previous test's objects. Time counts in frames of 1/60 s, and Game.Start itself
 * runs one frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene is one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes as a player would, a line of keys at a time, one test a job.
/// </summary>
public class GameTests
{
    static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    static float Health(string fighter)
    {
        return GameObject.Find(fighter).GetComponent<PlayerHealth>().currentHealth;
    }

    [Fact]
    public void WinScreenGoesBackToTheMenuWhenItsClipEnds()
    {
        Game.Start("Player 1 wins");
        Game.Play("60");
        Assert.True(At("Main Camera").z < -10);
        // Counting Start's frame, 1 + 60 + 1500 = 1561 frames is short of the clip's 1680, and 200
        // more frames pass it.
        Assert.StartsWith("Player 1 wins\n", Game.Play("1500"));
        Assert.StartsWith("Menu\n", Game.Play("200"));
    }

    [Fact]
    public void MenuCursorWrapsAndEnterOnStartLoadsTheSelection()
    {
        Game.Start("Menu");
        Assert.Contains("Cursor (-3, -4)", Game.Play("UpArrow"));
        Assert.Contains("Cursor (-3, -1)", Game.Play("DownArrow"));
        Assert.StartsWith("Character Selection Window\n", Game.Play("Return"));
    }

    [Fact]
    public void EnterOnInfoShowsAndHidesTheBubble()
    {
        Game.Start("Menu");
        Game.Play("DownArrow");
        Assert.Contains("Info Bubble (3, -2.5) bubble\n  Info Text (3, -2.5) info\n", Game.Play("Return"));
        Assert.Contains("Info Bubble (3, -2.5) hidden\n  Info Text (3, -2.5) hidden\n", Game.Play("Return"));
    }

    [Fact]
    public void EnterOnMusicPausesAndResumesIt()
    {
        Game.Start("Menu");
        Game.Play("UpArrow");
        Assert.Contains("Menu Music (0, 0) paused\n  Music On (5, -4) hidden\n  Music Off (5, -4) music off\n", Game.Play("Return"));
        Assert.Contains("Menu Music (0, 0) playing\n  Music On (5, -4) music on\n  Music Off (5, -4) hidden\n", Game.Play("Return"));
    }

    [Fact]
    public void SelectorsShowTheirIconsAndPlayerOnesEnterStartsTheBattle()
    {
        Game.Start("Character Selection Window");
        Game.Play("D");
        Assert.Contains("Player 1 Icon (-6, -3) President 5\n", Game.Play("S"));
        Assert.Contains("Player 2 Icon (6, -3) President 3\n", Game.Play("LeftArrow"));
        Assert.StartsWith("Battlefield\n", Game.Play("Return"));
    }

    [Fact]
    public void FighterWalksPunchesAndJumpsOnlyFromTheGround()
    {
        Game.Start("Battlefield");
        // 30 frames at speed 5 move the fighter 30 / 60 × 5 = 2.5, from x -3 to -0.5.
        Game.Play("D 30");
        string punch = Game.Play("F");
        Assert.Contains("Player 1 Character (-0.5, -2.5) punch\n", punch);
        Assert.Contains("Player 1 Punch (", punch);
        // The punch box still shows after 11 frames and is gone after 21, since the screen skips a
        // hitbox whose collider is disabled.
        Assert.Contains("Player 1 Punch (", Game.Play("10"));
        string after = Game.Play("10");
        Assert.Contains("Player 1 Character (-0.5, -2.5) idle\n", after);
        Assert.DoesNotContain("Player 1 Punch (", after);

        Game.Play("W");
        Game.Play("30");
        Assert.True(At("Player 1 Character").y > 0, "jumped");
        // A second W in the air does nothing. Landing sets y to exactly -2.5, so the exact compare
        // holds.
        Game.Play("W");
        Game.Play("100");
        Assert.Equal(-2.5f, At("Player 1 Character").y);
    }

    [Fact]
    public void PunchBesideTheEnemyTakesFive()
    {
        Game.Start("Battlefield");
        // 55 frames bring Player 1 to about x 1.58, which puts its punch box at about 2.33. That
        // is within (0.5 + 1) / 2 = 0.75 of Player 2 at 3, so the boxes overlap.
        Game.Play("D 55");
        Game.Play("F");
        Assert.Contains("Player 2 HP (6, 4) \"95%\"", Game.Play("20"));
        Assert.Equal(95, Health("Player 2 Character"));
    }

    [Fact]
    public void OneShotFliesAtATimeTakesFiveAndDespawnsFiftyUnitsOut()
    {
        Game.Start("Battlefield");
        Game.Play("H");
        Game.Play("10");
        Game.Play("H");
        Assert.Single(Engine.objects, o => o.name == "Player 1 Projectile(Clone)");
        Game.Play("250");
        Assert.NotNull(GameObject.Find("Player 1 Projectile(Clone)"));
        Assert.Equal(95, Health("Player 2 Character"));
        Game.Play("60");
        Assert.Null(GameObject.Find("Player 1 Projectile(Clone)"));
    }

    [Fact]
    public void TwentyHitsWinAndEnterGoesBackToTheMenu()
    {
        Game.Start("Battlefield");
        Game.Play("D 55");
        for (int hit = 0; hit < 20; hit++)
        {
            Game.Play("F");
            Game.Play("20");
        }
        Assert.Equal("Player 1 wins", Engine.scene);
        Assert.StartsWith("Menu\n", Game.Play("Return"));
    }

    [Fact]
    public void AfterTenSecondsTheTimerShowsFiftyAndTheBarHasShrunk()
    {
        Game.Start("Battlefield");
        // With Start's frame, 600 frames make ten seconds. The bar loses 0.00019721 of scale each
        // frame, down to about 0.8817.
        Assert.Contains("Timer (0, 4) \"50\"", Game.Play("599"));
        Assert.Equal(1 - 600 * 0.00019721f, GameObject.Find("Health Bar").transform.localScale.x, 4);
        Assert.Contains("Timer (0, 4) \"0\"", Game.Play("3060"));
    }

    [Fact]
    public void ShotsAndTheHealMoveTheEnemysBarBetweenEmptyAndFull()
    {
        Game.Start("Battlefield");
        Game.Play("H");
        Assert.Contains("Player 2 Bar (6, 3.5) scale 0.9\n  Player 2 Ratio (6, 3) \"90%\"\n", Game.Play("60"));
        // 40 frames at speed 5 carry Player 2 from x 3 to about 6.33, into the heal. Going 20
        // frames back and 20 forward leaves it and enters again, and the bar stays at 100%.
        Assert.Contains("Player 2 Ratio (6, 3) \"100%\"\n", Game.Play("RightArrow 40"));
        Game.Play("LeftArrow 20");
        Assert.Contains("Player 2 Ratio (6, 3) \"100%\"\n", Game.Play("RightArrow 20"));
        Game.Play("300");
        for (int shot = 0; shot < 11; shot++)
        {
            Game.Play("H");
            Game.Play("310");
        }
        Assert.Contains("Player 2 Bar (6, 3.5) scale 0\n  Player 2 Ratio (6, 3) \"0%\"\n", Game.Screen());
    }

    [Fact]
    public void EachFighterFiresOnlyWhenItIsOnTheGround()
    {
        Game.Start("Battlefield");
        // Player 2 tries to fire in the air, and after 130 frames it fires from the ground while
        // Player 1 is the one in the air.
        Game.Play("UpArrow");
        Game.Play("10");
        Game.Play("L");
        Assert.Null(GameObject.Find("Player 2 Projectile(Clone)"));
        Game.Play("130");
        Game.Play("W");
        Game.Play("10");
        Game.Play("L");
        Assert.NotNull(GameObject.Find("Player 2 Projectile(Clone)"));
    }

    [Fact]
    public void ProjectileReachingAFighterIsLogged()
    {
        Game.Start("Battlefield");
        Game.Play("H");
        // An empty line runs one frame with no key held.
        Game.Play("");
        TextWriter standard = Console.Error;
        StringWriter log = new StringWriter();
        // Debug.Log writes to standard error, so swapping it catches what is logged during these
        // 60 frames.
        Console.SetError(log);
        Game.Play("60");
        Console.SetError(standard);
        Assert.Contains("I have been hit hit", log.ToString());
    }
}
