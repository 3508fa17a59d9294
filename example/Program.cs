// What a game does with the library: start a server, connect, move, cast each spell, read the
// game-state snapshots and the game events, then shut everything down.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Gamenetworking;

string ip = args.Length > 0 ? args[0] : "127.0.0.1";
int port = args.Length > 1 ? int.Parse(args[1]) : 7777;

// Called once, before the server and clients are created.
gamenetworking.InitializeEnet();
var server = gamenetworking.CreateServer(port, 0.02f, 0.05f);
// On a null server the program returns 1 before registering any event handler, so there is nothing
// to undo on this path.
if (server == null)
{
    Console.Error.WriteLine($"cannot start a server on port {port}");
    return 1;
}

// The delegates stay referenced until the events are cleared.
PlayerDied onPlayerDied = (data, playerId) => Console.WriteLine($"event: player {playerId} died");
RoundBegin onRoundBegin = (data, round) => Console.WriteLine($"event: round {round} begins");
RoundFinished onRoundFinished = (data, round, winner) => Console.WriteLine($"event: round {round} won by {winner}");
// IntPtr.Zero is passed as the first argument each time, and native code gets a function pointer
// made from each delegate above.
gamenetworking.RegisterOnPlayerDied(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onPlayerDied));
gamenetworking.RegisterOnRoundBegin(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onRoundBegin));
gamenetworking.RegisterOnRoundFinished(IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(onRoundFinished));

// On a null client the program prints the address as unusable and destroys the running server
// before returning 1.
var client = gamenetworking.CreateClient(ip, port, 0);
if (client == null)
{
    Console.Error.WriteLine($"not a numeric IPv4 address: {ip}");
    gamenetworking.DestroyServer(server);
    return 1;
}
// A second client at the same address gives the server two players, so the magic missile has
// someone to target.
var opponent = gamenetworking.CreateClient(ip, port, 0);
// Polls every 10 ms for at most 500 rounds, about five seconds. The loop stops once both clients
// report a nonzero connected state, and after the full five seconds the program carries on
// regardless.
for (int i = 0; i < 500 && (gamenetworking.IsClientConnected(client) == 0 || gamenetworking.IsClientConnected(opponent) == 0); i++)
    Thread.Sleep(10);
Console.WriteLine($"connected to {ip}:{port} as player {gamenetworking.GetPlayerId(client)}, opponent {gamenetworking.GetPlayerId(opponent)}");
Thread.Sleep(100);
Print("joined");

// Move returns an int kept as ack. The pause lets movement run for 400 ms before the client sends
// (0, 0).
int ack = client.Move(-1, 0);
Thread.Sleep(400);
client.Move(0, 0);
Thread.Sleep(100);
// Prints True when the last applied ack has reached the first move's ack; for example, ack 3 and
// last applied 5 print True.
Console.WriteLine($"move {ack} applied: {gamenetworking.GetLastAppliedPulseAck(client) >= ack}");
Print("moved");

// The response handler reads only the first payload byte: 1 prints carried out, and any other
// value prints refused. One callback object serves every cast, and it is disposed when the
// program's statements end, after the shutdown calls.
using var callback = new RpcResponseCallback(
    (requestId, bytes) => Console.WriteLine($"request {requestId}: {(Marshal.ReadByte(bytes) == 1 ? "carried out" : "refused")}"),
    requestId => Console.WriteLine($"request {requestId}: timed out"),
    2000f);
// The aim is player 1's position minus player 0's, both read from one snapshot. Player 0 at (1, 2)
// and player 1 at (4, 6) give (3, 4). The snapshot and the Vector2 are disposed right after the
// cast.
using (var state = gamenetworking.CreateGameStateSnapshot())
using (var aim = new Vector2 { x = state.getPlayer(1).position.x - state.getPlayer(0).position.x, y = state.getPlayer(1).position.y - state.getPlayer(0).position.y })
    client.CastFireball(aim, callback.Native);
// The missile's target is the opponent, by the id the server gave it.
client.CastMagicMissile(gamenetworking.GetPlayerId(opponent), callback.Native);
Thread.Sleep(150);
Print("spells in flight");
Thread.Sleep(450);
Print("spells landed");
// Only y is set, to -1, and x keeps whatever a new Vector2 starts with.
using (var down = new Vector2 { y = -1 })
    client.CastDash(down, callback.Native);
// The opponent digs with no callback, so no response line is printed for that cast.
opponent.CastDig();
client.CastDig(callback.Native);
Thread.Sleep(150);
Print("dashing and digging");

// Clients are destroyed before the server, and the event handlers are cleared only after the
// server is gone.
gamenetworking.DestroyClient(opponent);
gamenetworking.DestroyClient(client);
gamenetworking.DestroyServer(server);
gamenetworking.ClearOnPlayerDied();
gamenetworking.ClearOnRoundBegin();
gamenetworking.ClearOnRoundFinished();
return 0;

// Takes a fresh snapshot on each call and disposes it on return. Each count bounds its own loop,
// so an empty list prints nothing. Every getPlayer or getFireball style call makes a new wrapper,
// so one printed fireball line asks for its element three times.
static void Print(string title)
{
    using var state = gamenetworking.CreateGameStateSnapshot();
    Console.WriteLine($"-- {title}: radius {state.radius}");
    for (int i = 0; i < state.playerCount; i++)
    {
        var p = state.getPlayer(i);
        Console.WriteLine($"player {i}: at ({p.position.x:0.00}, {p.position.y:0.00}) hp {p.hp}/{p.maxHp} dashing {p.timeLeftDashing} ms digging {p.timeLeftDigging} ms score {p.score}");
    }
    for (int i = 0; i < state.fireballCount; i++)
        Console.WriteLine($"fireball {state.getFireball(i).id} of player {state.getFireball(i).ownerPlayerId} at ({state.getFireball(i).position.x:0.00}, {state.getFireball(i).position.y:0.00})");
    for (int i = 0; i < state.magicMissileCount; i++)
        Console.WriteLine($"magic missile {state.getMagicMissile(i).id} chasing player {state.getMagicMissile(i).trackingPlayerId} at ({state.getMagicMissile(i).position.x:0.00}, {state.getMagicMissile(i).position.y:0.00})");
    for (int i = 0; i < state.explosionCount; i++)
        Console.WriteLine($"explosion at ({state.getExplosion(i).position.x:0.00}, {state.getExplosion(i).position.y:0.00}), {state.getExplosion(i).lifetime} ms left");
}

/// <summary>
/// Cdecl sets the calling convention of the function pointers Marshal.GetFunctionPointerForDelegate
/// makes from these delegates.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
delegate void PlayerDied(IntPtr data, int playerId);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
delegate void RoundBegin(IntPtr data, int roundNumber);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
delegate void RoundFinished(IntPtr data, int roundNumber, int winnerPlayerId);
