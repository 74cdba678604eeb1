/*
 * Runs a version handshake between this plugin's copies on both ends of a connection. When a peer
 * connects, a Harmony prefix registers RpcHandlers.RPC_MagicPlugin_Version on that peer's ZRpc and
 * sends the local MPPlugin.VERSION, and the handler compares the received string with its own. A
 * mismatch stores a message in MPPlugin.ConnectionError, and the server also sends the game's
 * Error RPC. A match on the server records the peer in ValidatedPeers, which the Disconnect prefix
 * prunes, and ShowConnectionError appends the stored message to the game's connection-failed text.
 */
using BepInEx;
using HarmonyLib;
using Groups;
using System.Collections.Generic;
using UnityEngine;
using MagicPlugin.MagicPlugin.Utils;
using MagicPlugin;
using System.Linq;
using System.Runtime.CompilerServices;
using assets_magic;
using Companions.Monobehaviors;

namespace MagicPlugin.MagicPlugin.Utils;

[HarmonyPatch(typeof(ZNet), nameof(ZNet.OnNewConnection))]
public static class RegisterAndCheckVersion
{
    private static void Prefix(ZNetPeer peer, ref ZNet __instance)
    {
        MPPlugin.MagicPluginLogger.LogDebug("Registering version RPC Handler");
        // Each end that runs this registers the handler and then sends its own version, so the
        // comparison can run on both sides of the connection.
        peer.m_rpc.Register<ZPackage>("MagicPlugin_VersionCheck", RpcHandlers.RPC_MagicPlugin_Version);
        MPPlugin.MagicPluginLogger.LogInfo("Invoking version check");
        ZPackage package = new ZPackage();
        package.Write(MPPlugin.VERSION);
        peer.m_rpc.Invoke("MagicPlugin_VersionCheck", [package]);
    }
}

[HarmonyPatch(typeof(ZNet), nameof(ZNet.Disconnect))]
public static class RemoveDisconnectedPeerFromVerified
{
    private static void Prefix(ZNetPeer peer, ref ZNet __instance)
    {
        if (__instance.IsServer())
        {
            MPPlugin.MagicPluginLogger.LogInfo($"Peer ({peer.m_rpc.m_socket.GetHostName()}) disconnected, removing from validated list");
            RpcHandlers.ValidatedPeers.Remove(peer.m_rpc);
        }
    }
}

public static class RpcHandlers
{
    public static readonly List<ZRpc> ValidatedPeers = new();

    public static void RPC_MagicPlugin_Version(ZRpc rpc, ZPackage pkg)
    {
        string version = pkg.ReadString();
        MPPlugin.MagicPluginLogger.LogInfo($"Version check, local: {MPPlugin.VERSION}, remote: {version}");
        if (version != MPPlugin.VERSION)
        {
            // The local version goes after Installed and the received one after Needed, on
            // separate lines.
            MPPlugin.ConnectionError = $"MagicPlugin Installed: {MPPlugin.VERSION}\nNeeded: {version}";
            if (ZNet.instance.IsServer())
            {
                // Different versions - force disconnect client from server
                MPPlugin.MagicPluginLogger.LogWarning($"Peer ({rpc.m_socket.GetHostName()}) has incompatible version, disconnecting");
                // Only the server sends the Error RPC; a client with a mismatch just keeps the
                // message for the error screen.
                rpc.Invoke("Error", [(int)ZNet.ConnectionStatus.ErrorVersion]);
            }
        }
        else
        {
            if (!ZNet.instance.IsServer())
            {
                MPPlugin.MagicPluginLogger.LogInfo("Received same version from server!");
            }
            else
            {
                // Adding client on server
                MPPlugin.MagicPluginLogger.LogInfo($"Adding peer ({rpc.m_socket.GetHostName()}) to validated list");
                // Only a server with a matching version adds to this list, and only a server
                // removes from it on Disconnect.
                ValidatedPeers.Add(rpc);
            }
        }
    }
}

[HarmonyPatch(typeof(FejdStartup), "ShowConnectError")]
public class ShowConnectionError
{
    private static void Postfix(FejdStartup __instance)
    {
        if (__instance.m_connectionFailedPanel.activeSelf)
        {
            // The message is added below the game's own error text, and only while the failure
            // panel is showing.
            __instance.m_connectionFailedError.text += $"\n{MPPlugin.ConnectionError}";
        }
    }
}
