/*
 * Checks RPC response callbacks and native game-event hooks against a live arena. RpcResponses
 * sends casts with an RpcResponseCallback and watches which handler runs for each request id: the
 * response handler or the timeout handler. It also covers the cases after the server is gone and
 * after a callback is disposed. GameEvents registers unmanaged function pointers for the death,
 * round-begin and round-finished events and plays rounds by fireballing player 1. It then clears
 * the hooks and checks that no further calls arrive. The hooks are process-wide, so the finally
 * block clears them whatever happens.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Linq;
using System.Threading;
using Gamenetworking;

namespace Gamenetworking.Tests;

public class RpcAndEventTests
{
    /// <summary>
    /// These Cdecl delegates match the native event and response signatures. Their first argument
    /// is the data pointer given when the hook was registered.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void OnePlayerEvent(IntPtr data, int value);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void RoundFinishedEvent(IntPtr data, int roundNumber, int winnerPlayerId);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void ResponseFn(IntPtr data, int requestId, IntPtr bytes);

    /// <summary>
    /// Builds the offset from one player to another in the current snapshot. The snapshot is
    /// disposed here, and the caller owns and disposes the returned vector.
    /// </summary>
    static Vector2 Aim(int from, int at)
    {
        using var s = gamenetworking.CreateGameStateSnapshot();
        var (a, b) = (s.getPlayer(from).position, s.getPlayer(at).position);
        return new Vector2 { x = b.x - a.x, y = b.y - a.y };
    }

    [Fact]
    public void RpcResponses()
    {
        using var arena = new Arena();
        var caster = arena.Join();
        arena.Join();
        var responses = new ConcurrentQueue<(int, byte)>();
        var timeouts = new ConcurrentQueue<int>();
        // The response handler reads only the first response byte. 300f is the timeout after which
        // the second handler receives the request id.
        using var callback = new RpcResponseCallback((id, bytes) => responses.Enqueue((id, Marshal.ReadByte(bytes))), timeouts.Enqueue, 300f);

        using (var aim = Aim(0, 1))
            Assert.True(caster.CastFireball(aim, callback.Native));
        Assert.True(caster.CastMagicMissile(5, callback.Native));
        Arena.WaitFor(() => responses.Count == 2);
        Thread.Sleep(400);
        // Request ids count up per client from 1. The fireball at player 1 answers 1, and the
        // magic missile at player 5, who is absent, answers 0. The sleep outlasts the 300 timeout,
        // so an answered request that also timed out would appear in timeouts.
        Assert.Equal(new[] { (1, (byte)1), (2, (byte)0) }, responses.ToArray());
        Assert.Empty(timeouts);

        arena.DestroyServer();
        // With the server destroyed, the dig (request 3) gets no answer and ends in the timeout
        // handler.
        Assert.True(caster.CastDig(callback.Native));
        Arena.WaitFor(() => timeouts.Count == 1);
        Assert.Equal(3, Assert.Single(timeouts));

        int late = 0;
        var disposed = new RpcResponseCallback((id, bytes) => late++, id => late++, 100f);
        Assert.True(caster.CastDig(disposed.Native));
        disposed.Dispose();
        // After disposal, neither of this callback's handlers runs, even after its 100 timeout has
        // passed. The other callback's counts stay at 2 responses and 1 timeout.
        Thread.Sleep(300);
        Assert.Equal((0, 2, 1), (late, responses.Count, timeouts.Count));

        // A response the engine still fires after Dispose reaches no newer callback's handler.
        var stale = new RpcResponseCallback((id, bytes) => late++);
        var fields = new IntPtr[2];
        // Copies the native callback's first two pointer-sized words. The first is used as the
        // data argument and the second as a function with ResponseFn's signature.
        Marshal.Copy(SWIGTYPE_p_RPCResponseCallback.getCPtr(stale.Native).Handle, fields, 0, 2);
        stale.Dispose();
        using (new RpcResponseCallback((id, bytes) => late++))
            Marshal.GetDelegateForFunctionPointer(fields[1], typeof(ResponseFn)).DynamicInvoke(fields[0], 4, IntPtr.Zero);
        Assert.Equal(0, late);

        Assert.Throws<ArgumentNullException>(() => caster.CastDig(null));
        Assert.Throws<ArgumentNullException>(() => new RpcResponseCallback(null));
    }

    [Fact]
    public void GameEvents()
    {
        var died = new ConcurrentQueue<int>();
        var begun = new ConcurrentQueue<int>();
        var finished = new ConcurrentQueue<(int, int)>();
        OnePlayerEvent onDied = (data, id) => died.Enqueue(id);
        OnePlayerEvent onBegin = (data, round) => begun.Enqueue(round);
        RoundFinishedEvent onFinished = (data, round, winner) => finished.Enqueue((round, winner));
        gamenetworking.RegisterOnPlayerDied(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onDied));
        gamenetworking.RegisterOnRoundBegin(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onBegin));
        gamenetworking.RegisterOnRoundFinished(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onFinished));
        try
        {
            using var arena = new Arena();
            var killer = arena.Join();
            Arena.WaitFor(() => begun.Contains(1));
            arena.Join();

            // Four fireballs at 25 hp each, as in ClientTests.Play, bring player 1 from 100 to 0,
            // and the kill raises player 0's score.
            void KillPlayerOne(uint score)
            {
                using (var aim = Aim(0, 1))
                    for (int i = 0; i < 4; i++) Assert.True(killer.CastFireball(aim));
                Arena.WaitForState(s => s.getPlayer(0).score == score);
            }

            KillPlayerOne(1);
            Arena.WaitFor(() => begun.Contains(2));
            // Distinct ignores repeated values. The only death is player 1's, and round 1 finished
            // with player 0 as winner.
            Assert.Equal(new[] { 1 }, died.Distinct());
            Assert.Equal(new[] { (1, 0) }, finished.Distinct());
            // The new round restores player 1 to 100 hp at its starting spot, with no fireballs
            // left in flight.
            Arena.WaitForState(s => s.getPlayer(1).hp == 100 && MathF.Round(s.getPlayer(1).position.x, 3) == 7.071f && s.fireballCount == 0);

            gamenetworking.ClearOnPlayerDied();
            gamenetworking.ClearOnRoundBegin();
            gamenetworking.ClearOnRoundFinished();
            var calls = died.Count + begun.Count + finished.Count;
            KillPlayerOne(2);
            // The score of 2 shows the second kill happened, yet none of the cleared hooks was
            // called.
            Assert.Equal(calls, died.Count + begun.Count + finished.Count);
        }
        finally
        {
            gamenetworking.ClearOnPlayerDied();
            gamenetworking.ClearOnRoundBegin();
            gamenetworking.ClearOnRoundFinished();
            // KeepAlive holds each delegate until the hooks are cleared. A collected delegate
            // would leave native code holding a dead function pointer.
            GC.KeepAlive(onDied);
            GC.KeepAlive(onBegin);
            GC.KeepAlive(onFinished);
        }
    }
}
