/*
 * Drives the game through Play.Setup and Play.Step the way the console loop does, then checks
 * positions, velocities, sprites, score text and the strings Step returns. Each test starts with
 * Setup, because the engine keeps its objects and scene in static fields and only the next frame's
 * scene load clears them.
 */
using System;
using UnityEngine;
using Xunit;

// One class: the engine's state is static.
public class GameTests
{
    /// <summary>
    /// "click Start" builds the menu and presses Start in one frame. The empty step then builds
    /// Level1 and runs its first frame.
    /// </summary>
    static GameObject StartLevel1()
    {
        Play.Setup();
        Play.Step("click Start");
        Play.Step("");
        return GameObject.Find("Player");
    }

    [Fact]
    public void StartButtonLoadsLevel1AndQuitButtonQuits()
    {
        Assert.NotNull(StartLevel1());
        // Setup asks for a fresh menu, which the click's own frame builds before Quit is pressed.
        Play.Setup();
        Play.Step("click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AVerticalKeySelectsStartForReturn()
    {
        Play.Setup();
        Assert.Equal("MainMenu selected Start", Play.Step("DownArrow"));
        Play.Step("Return");
        Assert.StartsWith("Level1", Play.Step(""));
    }

    [Theory]
    [InlineData("DownArrow", 0, -1, 100)]
    [InlineData("LeftArrow", -1, 0, 200)]
    [InlineData("DownArrow RightArrow", 1, -1, 300)]
    [InlineData("LeftArrow UpArrow", -1, 1, 0)]
    public void ArrowKeysPushThePlayerAndSetStateAndTheCameraFollows(string keys, int x, int y, float state)
    {
        var player = StartLevel1();
        // Positions are compared by sign only, so the test does not depend on speeds or force
        // sizes.
        Play.Step(keys);
        Play.Step(keys);
        Assert.Equal((x, y), (Math.Sign(player.transform.position.x), Math.Sign(player.transform.position.y)));
        Assert.Equal(state, player.GetComponent<Animator>().GetFloat("State"));
        Assert.Equal(player.transform.position + new Vector3(0, 0, -10), GameObject.Find("Main Camera").transform.position);
    }

    [Theory]
    [InlineData(-7.5f, 1f, 10, 1)]
    [InlineData(7.5f, 1f, -10, -1)]
    [InlineData(0f, -4.5f, 10, 1)]
    [InlineData(0f, 4.5f, -10, -1)]
    public void EnemyStartsAtSpeedTenAndTurnsAtEachWall(float x, float y, float speedX, float speedY)
    {
        StartLevel1();
        var enemy = GameObject.Find("Enemy");
        var body = enemy.GetComponent<Rigidbody2D>();
        Assert.Equal(10, Math.Abs(body.velocity.x));
        // Each row puts the enemy's box half a unit into one wall. Velocity is zeroed so the
        // result shows only what the contact sets.
        enemy.transform.position = new Vector3(x, y, 0);
        body.velocity = new Vector2(0, 0);
        Play.Step("");
        Assert.Equal(new Vector2(speedX, speedY), body.velocity);
    }

    [Fact]
    public void EnemyContactBringsBackMainMenu()
    {
        StartLevel1();
        // Half a unit right of the player overlaps it, and the menu shows up in the step after the
        // contact.
        GameObject.Find("Enemy").transform.position = new Vector3(0.5f, 0, 0);
        Play.Step("");
        Assert.StartsWith("MainMenu", Play.Step(""));
    }

    [Fact]
    public void MarkerTurnsBlueAndScores100Once()
    {
        var player = StartLevel1();
        Assert.Equal(" 0", GameMaster.gm.countText.text);
        // Entering, leaving and entering the mark again checks that a second entry adds no points.
        foreach (var x in new[] { 3f, 0f, 3f })
        {
            player.transform.position = new Vector3(x, 0, 0);
            Play.Step("");
        }
        Assert.Equal("BlueBall", Play.Sprite("Mark1"));
        Assert.Equal(" 100", GameMaster.gm.countText.text);
    }

    [Fact]
    public void PlayerContactWithAWallPlaysPoints()
    {
        var player = StartLevel1();
        player.transform.position = new Vector3(-7.5f, 0, 0);
        Play.Step("");
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
    }
}
