/*
 * Drives a real server and its clients over loopback through Arena. HostAndJoin checks player ids,
 * the first snapshot values, and how an unconnected client and bad arguments are refused. Play
 * takes one move and each spell through to its effect in the snapshot. Checks that depend on
 * network traffic poll with Arena.WaitFor or WaitForState rather than asserting at once, because
 * state arrives with later server pulses.
 */
using System;
using Gamenetworking;

namespace Gamenetworking.Tests;

public class ClientTests
{
    [Fact]
    public void HostAndJoin()
    {
        using var arena = new Arena();
        // Join returns only once the client is connected and has seen a pulse, so ids follow join
        // order: the first client gets 0 and the second gets 1.
        var first = arena.Join();
        var second = arena.Join();
        Assert.Equal((0, 1), (gamenetworking.GetPlayerId(first), gamenetworking.GetPlayerId(second)));
        // Waiting for one more pulse on the second client lets the server state that includes
        // player 1 reach the snapshot before it is read.
        uint pulses = gamenetworking.GetPulseCount(second);
        Arena.WaitFor(() => gamenetworking.GetPulseCount(second) > pulses);
        Arena.WaitForState(s => s.playerCount == 2 && s.getPlayer(1).connected == 1);

        using (var state = gamenetworking.CreateGameStateSnapshot())
        {
            var (p0, p1) = (state.getPlayer(0), state.getPlayer(1));
            // Player 0 starts connected at (10, 0) with 100 of 100 hp. Player 1 sits near (7.071,
            // 7.071), which is also 10 from the origin because 7.071² + 7.071² ≈ 100. Rounding to
            // three places keeps the float comparison stable.
            Assert.Equal((1u, 100u, 100u, 10f, 0f), (p0.connected, p0.hp, p0.maxHp, p0.position.x, p0.position.y));
            Assert.Equal((100u, 7.071f, 7.071f), (p1.hp, MathF.Round(p1.position.x, 3), MathF.Round(p1.position.y, 3)));
        }

        // This arena listens on nothing at Port + 1, so this client never becomes welcome. The
        // wait below lets several server pulses pass, which gives it time to try.
        var lonely = arena.Client(arena.Port + 1);
        Arena.WaitFor(() => gamenetworking.GetPulseCount(first) > pulses + 5);
        // While unconnected, the client reports id -1, a cast returns false and a move returns -1.
        Assert.Equal((-1, 0), (gamenetworking.GetPlayerId(lonely), gamenetworking.IsClientConnected(lonely)));
        using (var right = new Vector2 { x = 1 })
            Assert.False(lonely.CastFireball(right));
        Assert.Equal(-1, lonely.Move(1, 0));

        // A second server on a port that is already bound returns null, and so does a client whose
        // host is not an IP address.
        Assert.Null(gamenetworking.CreateServer(arena.Port, 0.02f, 0.05f));
        Assert.Null(gamenetworking.CreateClient("not-an-ip", arena.Port, 0));
        Assert.Throws<ArgumentNullException>(() => new WarlockArenaClient(null, null, null, arena.Port));
        Assert.Throws<ArgumentNullException>(() => new WarlockArenaClient(null, null, null, arena.Port, 7));
    }

    [Fact]
    public void Play()
    {
        using var arena = new Arena();
        var first = arena.Join();
        var second = arena.Join();

        // Move returns a non-negative ack. Once the client's last applied ack reaches it, the
        // server has applied the move, and x drifts below its start of 10.
        int ack = first.Move(-1, 0);
        Assert.True(ack >= 0);
        Arena.WaitFor(() => gamenetworking.GetLastAppliedPulseAck(first) >= ack);
        Arena.WaitForState(s => s.getPlayer(0).position.x < 9.5f);
        first.Move(0, 0);
        Arena.WaitForState(s => s.getPlayer(0).velocity.x == 0);

        // Aims from player 1 to player 0. The y part is only -p1.y because player 0 moved along x
        // alone and stays at y 0.
        using (var state = gamenetworking.CreateGameStateSnapshot())
        using (var aim = new Vector2 { x = state.getPlayer(0).position.x - state.getPlayer(1).position.x, y = -state.getPlayer(1).position.y })
            Assert.True(second.CastFireball(aim));
        Arena.WaitForState(s => s.fireballCount == 1 && s.getFireball(0).ownerPlayerId == 1);
        // One fireball takes 25 hp, from 100 to 75, and leaves one explosion. The magic missile
        // below takes another 25.
        Arena.WaitForState(s => s.getPlayer(0).hp == 75 && s.explosionCount == 1 && s.fireballCount == 0);

        Assert.True(second.CastMagicMissile(0));
        Arena.WaitForState(s => s.magicMissileCount == 1 && s.getMagicMissile(0).trackingPlayerId == 0);
        Arena.WaitForState(s => s.getPlayer(0).hp == 50 && s.magicMissileCount == 0);

        using (var up = new Vector2 { y = 1 })
            Assert.True(first.CastDash(up));
        Assert.True(second.CastDig());
        Arena.WaitForState(s => s.getPlayer(0).timeLeftDashing > 0 && s.getPlayer(0).dashDirection.y == 1);
        Arena.WaitForState(s => s.getPlayer(1).timeLeftDigging > 0);
    }
}
