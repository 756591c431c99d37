/*
 * Drives the game through Host commands on top of the stub engine and checks the results: opening
 * each exercise scene from the menu and coming back, the ball's launch after two seconds, key and
 * click movement, and scoring on pickups. Each test starts from Host.Start with cleared axes and a
 * zero score. Each helper reads its object back by name from Engine.objects, so a name that
 * matches no object, or several, fails the Single call in Position, Velocity or Score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine is static state: the tests of one class run one after another.
public class GameTests
{
    /// <summary>
    /// The engine and score are static, so the axes and score are reset before Host.Start, or a key
    /// held or points won in an earlier test would carry into this one.
    /// </summary>
    public GameTests()
    {
        Input.axes.Clear();
        ScoreManager.Score = 0;
        Host.Start();
    }

    static int Scene => SceneManager.GetActiveScene().buildIndex;
    static GameObject[] Named(string name) => Engine.objects.Where(o => o.name == name).ToArray();
    static Vector2 Position(string name) => Named(name).Single().transform.position;
    static Vector2 Velocity => Named("Ball").Single().GetComponent<Rigidbody2D>().velocity;
    /// <summary>
    /// Inverts Camera.ScreenToWorldPoint: world (3, 4) becomes pixels 900 + 300 = 1200 and 500 +
    /// 400 = 900, the same click the click test sends by hand.
    /// </summary>
    static void Click(Vector2 world) => Host.Do($"click {MathF.Round(900 + 100 * world.x)} {MathF.Round(500 + 100 * world.y)}");
    static string Score => Named("Score").Single().GetComponent<Text>().text;

    [Fact]
    public void MenuOpensEachExerciseAndComesBack()
    {
        for (int n = 1; n <= 6; n++)
        {
            Host.Do($"Problem_{n}");
            Assert.Equal(n, Scene);
            Assert.Single(Named("Ball"));
            Host.Do($"AtProblem_{n}");
            Assert.Equal(0, Scene);
        }
        // An exercise number with no scene leaves the menu, scene 0, in place with its single Menu
        // object.
        Host.Do("Problem_9");
        Assert.Equal(0, Scene);
        Assert.Single(Named("Menu"));
    }

    [Fact]
    public void BallWaitsTwoSecondsThenTakesARandomDiagonal()
    {
        var directions = new HashSet<Vector2>();
        // Forty loads make it very unlikely that one of the four sign pairs of (±5, ±5) never
        // comes up, so exactly four distinct velocities are required.
        for (int i = 0; i < 40; i++)
        {
            SceneManager.LoadScene(1);
            // 1.9 s stays just before the two-second launch, so the ball is still at the origin;
            // the next 0.2 s carries it past.
            Host.Do("wait 1.9");
            Assert.Equal(Vector2.zero, Position("Ball"));
            Host.Do("wait 0.2");
            Assert.Equal(5, Math.Abs(Velocity.x));
            Assert.Equal(5, Math.Abs(Velocity.y));
            directions.Add(Velocity);
        }
        Assert.Equal(4, directions.Count);
    }

    [Fact]
    public void Pb3BallWaitsTwoSecondsThenGoesDownLeft()
    {
        Host.Do("Problem_2");
        Host.Do("wait 1.9");
        Assert.Equal(Vector2.zero, Position("Ball"));
        Host.Do("wait 0.5");
        Assert.Equal(new Vector2(-5, -5), Velocity);
        Assert.True(Position("Ball").x < 0);
    }

    [Fact]
    public void HeldKeysAccelerateTheBallAndDiagonalsAreNormalized()
    {
        Host.Do("Problem_3");
        Host.Do("Horizontal 1");
        Host.Do("wait 1");
        Assert.Equal(5, Velocity.x, 3);
        Assert.Equal(0, Velocity.y);
        // Speed climbs to 5 over the first second, so the ball covers about half of 5 × 1, roughly
        // 2.5, which clears the check against 2.
        Assert.True(Position("Ball").x > 2);
        Host.Do("Vertical 1");
        Host.Do("wait 1");
        // With both keys held the input (1, 1) is normalized to about (0.707, 0.707), so the
        // second second adds 5/√2 to each component on top of the 5 already in x.
        Assert.Equal(5 + 5 / MathF.Sqrt(2), Velocity.x, 3);
        Assert.Equal(5 / MathF.Sqrt(2), Velocity.y, 3);
    }

    [Fact]
    public void ClickMovesTheBallToThePointAndStopsThere()
    {
        Host.Do("Problem_4");
        Host.Do("click 1200 900");
        Host.Do("wait 1");
        // (2.4, 3.2) lies 4 units along the 5-unit line from the origin to (3, 4), which fits a
        // speed of 4 per second; after the second wait the ball has arrived and stays put.
        Assert.Equal(2.4f, Position("Ball").x, 3);
        Assert.Equal(3.2f, Position("Ball").y, 3);
        Host.Do("wait 1");
        Assert.Equal(new Vector2(3, 4), Position("Ball"));
        // A click on the point where the ball already stands leaves it there, yet held keys can
        // still move it afterwards.
        Host.Do("click 1200 900");
        Host.Do("wait 0.5");
        Assert.Equal(new Vector2(3, 4), Position("Ball"));
        Host.Do("Horizontal 1");
        Host.Do("wait 0.5");
        Assert.True(Velocity.x > 2);
        Assert.True(Position("Ball").x > 3);
    }

    [Fact]
    public void BallCollectsAPointForTen()
    {
        Host.Do("Problem_5");
        Host.Do("wait 0.1");
        Assert.Equal("0", Score);
        // Clicking at the pickup's own position sends the ball onto it, and their overlap collects
        // it for 10 points, shown in the Score text.
        Click(Position("Poin(Clone)"));
        Host.Do("wait 1.5");
        Assert.Empty(Named("Poin(Clone)"));
        Assert.Equal(10, ScoreManager.Score);
        Assert.Equal("10", Score);
    }

    [Fact]
    public void BallCollectsADiamondAtACornerForFifty()
    {
        Host.Do("Problem_6");
        Host.Do("wait 0.1");
        var diamond = Position("Diamond(Clone)");
        // The diamond must appear at one of the four combinations of these x and y values;
        // clicking it should then give 50 points.
        Assert.Contains(diamond.x, new[] { 7.16f, -7.37f });
        Assert.Contains(diamond.y, new[] { 3.18f, -3.18f });
        Click(diamond);
        Host.Do("wait 3");
        Assert.Empty(Named("Diamond(Clone)"));
        Assert.Equal("50", Score);
    }
}
