/*
 * Tests drive Boost through the Scene helpers and assert the player's velocity, position or facing
 * after a sequence of passes. Each test builds its own player and pads, but coroutine time and
 * waiting routines live in static fields of the stub MonoBehaviour and carry over between tests.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class BoostTests
{
    [Fact]
    public void Booster()
    {
        var (player, rigidbody) = Player();
        var pad = Pad(new(1, 0, 0));
        // The Rock's GameObject has no Rigidbody and no parent, unlike the player's collider,
        // whose Rigidbody sits two levels up.
        Pass(pad, new GameObject("Rock").AddComponent<Collider>(), 0);
        Pass(pad, player, 2);
        Pass(pad, player);
        Pass(pad, player);
        Assert.Equal(new(2, 0, 10), rigidbody.velocity);
        pad.InstantBoost = true;
        pad.MaxSpeed = 10;
        Pass(pad, player);
        Assert.Equal(new(2, 0, 10), rigidbody.velocity);
        rigidbody.velocity = new(0, 0, 2);
        Pass(pad, player);
        Assert.Equal(new(2, 0, 0), rigidbody.velocity);
    }

    [Fact]
    public void TeleporterPair()
    {
        var (player, rigidbody) = Player();
        var from = Pad(Vector3.forward);
        var to = Pad(new(1, 0, 0), new(50, 0, 0));
        from.IsTeleporter = to.IsTeleporter = true;
        (from.Destination, to.Destination) = (to.gameObject, from.gameObject);
        Pass(from, player, 2);
        Assert.Equal(new(11, 0, 0), rigidbody.velocity);
        Pass(to, player);
        Assert.Equal(new(50, 0, 1), rigidbody.transform.position);
        Assert.Equal(new(1, 0, 0), rigidbody.transform.forward);
    }

    [Fact]
    public void ReversedGravity()
    {
        var (player, rigidbody) = Player();
        var pad = Pad(Vector3.forward);
        pad.IsReversedGravity = true;
        Pass(pad, player, 5, 2);
        // The trailing 3 compares both values rounded to three decimal places, because the float
        // velocity will not match the double product exactly.
        Assert.Equal(12 * 3 * 9.81 * 0.02, rigidbody.velocity.y, 3);
    }
}
