/*
 * Drives one session through Program: two charged jumps with a short press between them, an
 * overlong jump that ends the game, then a restart, checking bar, points, clouds and game-over
 * text after each line.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void JumpsScoreEachCloudOnceThenOvershootEndsAndRestartResets()
    {
        Program.Start();
        Assert.Equal("bar 0.75, points 1, clouds 4 8 12", Program.Play("1.5"));
        Assert.Equal("bar 0.046875, points 1, clouds 4 8 12", Program.Play("0.1"));
        Assert.Equal("bar 0.796875, points 2, clouds 8 12 16", Program.Play("1.6"));
        Assert.Equal("bar 1, points 2, clouds 8 12 16, Score: 2", Program.Play("3"));
        Assert.True(Program.player.GetComponent<Rigidbody>().isKinematic);
        Assert.Null(Program.player.transform.parent);
        Assert.Equal("bar 0, points 0, clouds 4 8 12", Program.Play("restart"));
    }
}
