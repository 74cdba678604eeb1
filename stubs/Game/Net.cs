/*
 * Stand-in for the game's networking, as an in-process loopback: LoopbackSocket.Connect joins a
 * server ZNet and a client (a ZNet, or a bare connection end) by a pair of sockets, each side's
 * ZRpc queues what it sends on the other side, and each ZNet handles what reached it in its Update
 * (with ZNet.instance being that side, as in its own process). A client sends its peer info on connecting and the server answers;
 * an "Error" message sets the receiver's connection status and disconnects it; a closed socket is
 * dropped by the other side's next Update. Routed RPCs have no server behind them and go nowhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public struct ZDOID
{
    public static readonly ZDOID None = default;

    public ZDOID(long userID, uint id)
    {
        UserID = userID;
        ID = id;
    }

    public long UserID { get; }
    public uint ID { get; }
}

/// <summary>A networked object's data; the session that owns it writes it.</summary>
public class ZDO
{
    public ZDOID m_uid;
    public long m_owner;
    private readonly Dictionary<string, int> m_ints = new();

    public int GetInt(string name, int defaultValue = 0) => m_ints.TryGetValue(name, out int value) ? value : defaultValue;

    public void Set(string name, int value) => m_ints[name] = value;
}

public class ZNetView : MonoBehaviour
{
    private static uint s_nextID;

    public ZDO m_zdo;

    private void Awake() => m_zdo = new ZDO { m_uid = new ZDOID(ZNet.GetUID(), ++s_nextID), m_owner = ZNet.GetUID() };

    public bool IsValid() => m_zdo != null;

    public bool IsOwner() => m_zdo != null && m_zdo.m_owner == ZNet.GetUID();

    public ZDO GetZDO() => m_zdo;
}

public class ZPackage
{
    private readonly List<object> m_data = new();
    private int m_read;

    public void Write(string value) => m_data.Add(value);

    public string ReadString() => (string)m_data[m_read++];

    /// <summary>What the receiver gets: the same data, read from the start.</summary>
    public ZPackage Copy()
    {
        ZPackage copy = new();
        copy.m_data.AddRange(m_data);
        return copy;
    }
}

public interface ISocket
{
    string GetHostName();
    void Send(string method, object[] parameters);
    bool Recv(out string method, out object[] parameters);
    bool IsConnected();
    void Close();
}

public class LoopbackSocket : ISocket
{
    private readonly Queue<(string, object[])> m_inbox = new();
    private readonly string m_hostName;
    private LoopbackSocket m_other;
    private bool m_connected = true;

    private LoopbackSocket(string hostName) => m_hostName = hostName;

    /// <summary>
    /// Joins a client to a server, each side learning of the new connection. Without a client
    /// ZNet, the client end is returned as it is: a game whose messages the caller sends and handles.
    /// </summary>
    public static ZNetPeer Connect(ZNet server, ZNet client = null)
    {
        LoopbackSocket toClient = new("client"), toServer = new("server");
        toClient.m_other = toServer;
        toServer.m_other = toClient;
        ZNet.instance = server;
        server.OnNewConnection(new ZNetPeer(toClient));
        ZNetPeer clientPeer = new(toServer);
        if (client == null) return clientPeer;
        ZNet.instance = client;
        client.OnNewConnection(clientPeer);
        return clientPeer;
    }

    public string GetHostName() => m_hostName;

    public void Send(string method, object[] parameters)
    {
        if (!IsConnected()) return;
        m_other.m_inbox.Enqueue((method, parameters.Select(p => p is ZPackage pkg ? pkg.Copy() : p).ToArray()));
    }

    public bool Recv(out string method, out object[] parameters)
    {
        bool any = m_inbox.Count > 0;
        (method, parameters) = any ? m_inbox.Dequeue() : (null, null);
        return any;
    }

    public bool IsConnected() => m_connected && m_other.m_connected;

    public void Close() => m_connected = false;
}

public class ZRpc
{
    public ISocket m_socket;
    private readonly Dictionary<string, Action<object[]>> m_functions = new();

    public ZRpc(ISocket socket) => m_socket = socket;

    public void Register<T>(string name, Action<ZRpc, T> f) => m_functions[name] = p => f(this, (T)p[0]);

    public void Invoke(string method, params object[] parameters) => m_socket.Send(method, parameters);

    /// <summary>Handles the messages received; one with no registered handler is dropped.</summary>
    public void Update()
    {
        while (m_socket.Recv(out string method, out object[] parameters))
            if (m_functions.TryGetValue(method, out Action<object[]> handler))
                handler(parameters);
    }
}

public class ZNetPeer
{
    public ZRpc m_rpc;

    public ZNetPeer(ISocket socket) => m_rpc = new ZRpc(socket);
}

public class ZRoutedRpc
{
    public static ZRoutedRpc instance;

    public long GetServerPeerID() => 0L;

    public void InvokeRoutedRPC(long targetPeerID, string methodName, params object[] parameters)
    {
    }
}

public class ZNet : MonoBehaviour
{
    public enum ConnectionStatus
    {
        None,
        Connecting,
        Connected,
        ErrorVersion,
        ErrorDisconnected,
    }

    public static ZNet instance;

    public bool m_isServer;
    public List<ZNetPeer> m_peers = new();
    public ConnectionStatus m_connectionStatus;

    private void Awake()
    {
        instance = this;
        ZRoutedRpc.instance ??= new ZRoutedRpc();
    }

    /// <summary>This session's id, which owns the objects it creates.</summary>
    public static long GetUID() => 1L;

    public bool IsServer() => m_isServer;

    public ConnectionStatus GetConnectionStatus() => m_connectionStatus;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnNewConnection(ZNetPeer peer)
    {
        m_peers.Add(peer);
        peer.m_rpc.Register<ZPackage>("PeerInfo", RPC_PeerInfo);
        peer.m_rpc.Register<int>("Error", RPC_Error);
        if (!IsServer())
        {
            m_connectionStatus = ConnectionStatus.Connecting;
            peer.m_rpc.Invoke("PeerInfo", new ZPackage());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_PeerInfo(ZRpc rpc, ZPackage pkg)
    {
        if (IsServer()) rpc.Invoke("PeerInfo", new ZPackage());
        else m_connectionStatus = ConnectionStatus.Connected;
    }

    private void RPC_Error(ZRpc rpc, int error)
    {
        m_connectionStatus = (ConnectionStatus)error;
        ZNetPeer peer = m_peers.FirstOrDefault(p => p.m_rpc == rpc);
        if (peer != null) Disconnect(peer);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Disconnect(ZNetPeer peer)
    {
        m_peers.Remove(peer);
        peer.m_rpc.m_socket.Close();
    }

    /// <summary>Drops closed connections and handles what reached the open ones.</summary>
    public void Update()
    {
        instance = this;
        foreach (ZNetPeer peer in m_peers.ToList())
        {
            if (!peer.m_rpc.m_socket.IsConnected()) Disconnect(peer);
            else peer.m_rpc.Update();
        }
    }
}
