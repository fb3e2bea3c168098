/*
 * Drives the game headlessly by calling click and Update directly with chosen elapsed times, then
 * checks wave spawning, click rewards, wall blocking and breaking, the buying choice and losing.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace LD28_OneWall;

class TestGame : Game
{
    /// <summary>
    /// RunOneFrame runs LoadContent, so the enemy and wall textures exist before any test clicks.
    /// </summary>
    public TestGame() { RunOneFrame(); }
    public void step(double seconds)
    {
        Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(seconds)));
    }
    public Enemy foe(float x, float y)
    {
        Enemy e = new Enemy(waves.e1) { pos = new Vector2(x, y) };
        // Replaces the whole enemy list, so only this foe acts in the test.
        waves.enemy = new Enemy[] { e };
        return e;
    }
}

public class GameTests
{
    [Fact]
    public void WavesGrowLeftOfTheScreenInTheGroundBand()
    {
        using TestGame g = new TestGame();
        g.click(400, 0);
        g.step(0);
        Assert.Empty(g.waves.enemy);
        g.step(0);
        Assert.Equal(11, g.waves.enemy.Length);
        foreach (Thing e in g.waves.enemy)
        {
            Assert.True(e.pos.X <= -100);
            Assert.InRange(e.pos.Y + 20, Game.screenHeight - 200, Game.screenHeight);
        }
    }

    [Fact]
    public void ClickedFoesPayAndTheNextWaveStarts()
    {
        using TestGame g = new TestGame();
        g.click(400, 0);
        g.step(0);
        g.step(0);
        foreach (Thing e in g.waves.enemy)
            g.click((int)e.pos.X + 1, (int)e.pos.Y + 1);
        g.step(0);
        // Eleven foes killed at the getMoneyFromDead value of 10 each give 110.
        Assert.Equal(110, g.money);
        g.step(0);
        Assert.Equal(24, g.waves.enemy.Length);
    }

    [Fact]
    public void WallHoldsFoesUntilItBreaksThenBuying()
    {
        using TestGame g = new TestGame();
        g.click(100, 0);
        Enemy e = g.foe(30, 300);
        // The foe at x 30 moves 60 to x 90, overlapping the wall at x 100; 19 more seconds leave
        // the wall with 1 health.
        g.step(1);
        g.step(19);
        Assert.Equal(90, e.pos.X);
        g.step(1);
        Assert.Equal(GS.Buying, g.state);
        g.click(0, 0);
        Assert.Equal(GS.Playing, g.state);
        Assert.Null(g.waves.building[0]);
        g.state = GS.Buying;
        g.money = 50;
        g.click(0, 0);
        Assert.Equal(GS.Choosing_Wall, g.state);
        Assert.Equal(0, g.money);
    }

    [Fact]
    public void EscapedFoeLosesAndNothingMovesAfter()
    {
        using TestGame g = new TestGame();
        g.click(0, 0);
        Enemy e = g.foe(780, 0);
        g.step(1);
        Assert.Equal(GS.Lost, g.state);
        g.step(1);
        // Lost skips the wave update, so the foe keeps the 840 it reached in its one step.
        Assert.Equal(840, e.pos.X);
    }
}
