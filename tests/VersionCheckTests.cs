/*
 * Checks the version handshake over a loopback socket. A "MagicPlugin_VersionCheck" call carries a
 * version string. The server refuses a peer whose version differs and keeps a list of validated
 * peers, and a client stores the mismatch text for the connection-failed panel.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>The version check between a server and a client over the loopback.</summary>
[Collection("Game")]
public class VersionCheckTests
{
    /// <summary>
    /// Creates a bare ZNet, marked as either server or client.
    /// </summary>
    private static ZNet NewZNet(bool server)
    {
        ZNet net = new GameObject(server ? "server" : "client").AddComponent<ZNet>();
        net.m_isServer = server;
        return net;
    }

    /// <summary>
    /// Four update rounds give the version message, the reply and the peer info time to cross the
    /// loopback. The client ZNet and the bare peer are updated only when given.
    /// </summary>
    private static void Exchange(ZNet server, ZNet client = null, ZNetPeer bare = null)
    {
        for (int i = 0; i < 4; i++)
        {
            server.Update();
            client?.Update();
            bare?.m_rpc.Update();
        }
    }

    /// <summary>
    /// Builds a package holding just the version string, which is the payload the check sends.
    /// </summary>
    private static ZPackage Version(string version)
    {
        ZPackage package = new();
        package.Write(version);
        return package;
    }

    /// <summary>A client without the plug-in's handler, recording the errors and peer info it gets.</summary>
    private static (ZNetPeer peer, ArrayList received) BareClient(ZNet server)
    {
        // Connects a raw peer with no client ZNet, so the handlers registered here record exactly
        // what the server sends back.
        ZNetPeer peer = LoopbackSocket.Connect(server);
        ArrayList received = new();
        peer.m_rpc.Register<int>("Error", (_, error) => received.Add((ZNet.ConnectionStatus)error));
        peer.m_rpc.Register<ZPackage>("PeerInfo", (_, _) => received.Add("PeerInfo"));
        return (peer, received);
    }

    [Fact]
    public void EqualVersionsConnect()
    {
        ZNet server = NewZNet(true), client = NewZNet(false);
        LoopbackSocket.Connect(server, client);
        Exchange(server, client);
        Assert.Equal(ZNet.ConnectionStatus.Connected, client.GetConnectionStatus());
        Assert.Single(server.m_peers);
    }

    [Fact]
    public void AClientOfAnotherVersionIsRefused()
    {
        ZNet server = NewZNet(true);
        (ZNetPeer peer, ArrayList received) = BareClient(server);
        peer.m_rpc.Invoke("MagicPlugin_VersionCheck", Version("1.0.0"));
        peer.m_rpc.Invoke("PeerInfo", new ZPackage());
        Exchange(server, bare: peer);
        // A 1.0.0 client gets ErrorVersion twice and no peer info. The error text pairs the
        // installed 1.6.2 with the version that was sent.
        Assert.Equal(new object[] { ZNet.ConnectionStatus.ErrorVersion, ZNet.ConnectionStatus.ErrorVersion }, received.ToArray());
        Assert.Equal("MagicPlugin Installed: 1.6.2\n Needed: 1.0.0", Plugin.connectionError);
    }

    [Fact]
    public void AClientOfTheSameVersionIsAcceptedUntilItDisconnects()
    {
        ZNet server = NewZNet(true);
        (ZNetPeer peer, ArrayList received) = BareClient(server);
        peer.m_rpc.Invoke("MagicPlugin_VersionCheck", Version("1.6.2"));
        peer.m_rpc.Invoke("PeerInfo", new ZPackage());
        Exchange(server, bare: peer);
        // A client with a matching version gets peer info and no error.
        Assert.Equal(new object[] { "PeerInfo" }, received.ToArray());

        ZRpc serverSide = server.m_peers[0].m_rpc;
        // ValidatedPeers is read by reflection from the nested RpcHandlers type. The server's side
        // of the peer stays in it until the disconnect removes it.
        var validated = (System.Collections.Generic.List<ZRpc>)typeof(Plugin).Assembly.GetType("MagicPlugin.Utils.VersionCheck+RpcHandlers")
            .GetField("ValidatedPeers", BindingFlags.Public | BindingFlags.Static).GetValue(null);
        Assert.Contains(serverSide, validated);
        server.Disconnect(server.m_peers[0]);
        Assert.DoesNotContain(serverSide, validated);
    }

    [Fact]
    public void AServerOfAnotherVersionShowsTheErrorOnTheFailedConnectionPanel()
    {
        ZNet server = NewZNet(true), client = NewZNet(false);
        LoopbackSocket.Connect(server, client);
        // The server sends 2.0.0 to the client, which records the mismatch.
        server.m_peers[0].m_rpc.Invoke("MagicPlugin_VersionCheck", Version("2.0.0"));
        Exchange(server, client);

        // The failed-connection panel shows the status name followed by the stored text, and its
        // text may grow to size 25.
        FejdStartup menu = new GameObject("menu").AddComponent<FejdStartup>();
        menu.m_connectionFailedPanel = new GameObject("panel");
        menu.m_connectionFailedError = menu.m_connectionFailedPanel.AddComponent<Text>();
        menu.ShowConnectError(ZNet.ConnectionStatus.ErrorVersion);
        Assert.Equal("ErrorVersion\nMagicPlugin Installed: 1.6.2\n Needed: 2.0.0", menu.m_connectionFailedError.text);
        Assert.Equal(25, menu.m_connectionFailedError.resizeTextMaxSize);
    }
}
