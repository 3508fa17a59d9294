using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Gamenetworking;

namespace Gamenetworking.Tests;

/// <summary>
/// A server on a free loopback port and the clients connected to it; Dispose destroys them all.
/// </summary>
sealed class Arena : IDisposable
{
    public readonly int Port;
    SWIGTYPE_p_WarlockArenaServer server;
    readonly List<WarlockArenaClient> clients = new();

    public Arena()
    {
        gamenetworking.InitializeEnet();
        using (var socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            Port = ((IPEndPoint)socket.Client.LocalEndPoint).Port;
        server = gamenetworking.CreateServer(Port, 0.02f, 0.05f);
        Assert.NotNull(server);
    }

    /// <summary>A client, not waited on.</summary>
    public WarlockArenaClient Client(int port)
    {
        var client = gamenetworking.CreateClient("127.0.0.1", port, 0);
        clients.Add(client);
        return client;
    }

    /// <summary>A client of this server, once it is welcome and has had a pulse.</summary>
    public WarlockArenaClient Join()
    {
        var client = Client(Port);
        WaitFor(() => gamenetworking.IsClientConnected(client) == 1 && gamenetworking.GetPulseCount(client) > 0);
        return client;
    }

    public static void WaitFor(Func<bool> condition, int seconds = 5)
    {
        var deadline = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < deadline, "timed out");
            Thread.Sleep(10);
        }
    }

    /// <summary>Waits until the latest snapshot fits.</summary>
    public static void WaitForState(Func<GameState, bool> condition) => WaitFor(() =>
    {
        using var state = gamenetworking.CreateGameStateSnapshot();
        return condition(state);
    });

    public void DestroyServer()
    {
        if (server != null) gamenetworking.DestroyServer(server);
        server = null;
    }

    public void Dispose()
    {
        foreach (var client in clients) gamenetworking.DestroyClient(client);
        DestroyServer();
    }
}
