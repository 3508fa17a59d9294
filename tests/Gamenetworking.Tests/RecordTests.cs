/*
 * Checks Vector2 and GameState on their own, with no server. It covers vector math and how counts,
 * indexed accessors and array properties read and write the state they wrap.
 */
using System;
using Gamenetworking;

// The game events and the snapshot are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gamenetworking.Tests;

public class RecordTests
{
    [Fact]
    public void VectorMath()
    {
        using var v = new Vector2 { x = 3, y = 4 };
        Assert.Equal(5f, v.length());
        Assert.Equal(25f, v.lengthSquared());

        // normalized returns a new vector, (3, 4) / 5 = (0.6, 0.8), and leaves v as it was.
        using var n = v.normalized();
        Assert.Equal((0.6f, 0.8f), (n.x, n.y));
        Assert.Equal((3f, 4f), (v.x, v.y));

        using var zero = new Vector2();
        // Normalizing the zero vector gives (0, 0) rather than dividing by a length of 0.
        using var zeroNormalized = zero.normalized();
        Assert.Equal((0f, 0f), (zeroNormalized.x, zeroNormalized.y));

        Assert.Equal(5f, zero.distance(v));
        Assert.Throws<ArgumentNullException>(() => v.distance(null));
    }

    [Fact]
    public void GameRecords()
    {
        using var state = new GameState { playerCount = 2, fireballCount = 1 };
        Assert.Equal(8u, gamenetworking.MAX_PLAYER_COUNT);
        Assert.Equal((2u, 1u, 0u, 0u), (state.playerCount, state.fireballCount, state.magicMissileCount, state.explosionCount));

        // getPlayer(1) gives a handle on the second player in state. Writes through it, including
        // nested position fields, read back from that handle.
        var second = state.getPlayer(1);
        second.hp = 60;
        second.position.x = 7;
        using (var velocity = new Vector2 { x = 1, y = -2 })
            second.velocity = velocity;
        Assert.Equal((60u, 7f, 1f, -2f), (second.hp, second.position.x, second.velocity.x, second.velocity.y));
        // Each accessor checks its index against the matching count. With playerCount 2, index 2
        // and index -1 give null. With the magic missile and explosion counts at 0, index 0 gives
        // null.
        Assert.Null(state.getPlayer(2));
        Assert.Null(state.getPlayer(-1));
        Assert.NotNull(state.getFireball(0));
        Assert.Null(state.getMagicMissile(0));
        Assert.Null(state.getExplosion(0));

        state.getFireball(0).lifetime = 2000;
        // state.fireballs reads the first fireball, so a write through getFireball(0) shows there.
        Assert.Equal(2000u, state.fireballs.lifetime);

        // copy needs its own playerCount of 2, or getPlayer(1) would return null before the copied
        // players could be read.
        using var copy = new GameState { playerCount = 2 };
        copy.players = state.players;
        Assert.Equal((60u, 7f), (copy.getPlayer(1).hp, copy.getPlayer(1).position.x));
    }
}
