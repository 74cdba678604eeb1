/*
 * Keeps server and clients on the same add-on version through a private RPC exchanged on each new
 * connection. Both sides register the handler and send "1.6.2". On a mismatch the handler stores
 * an error text, and the server also sends the ErrorVersion error. On a match the server adds the
 * connection to ValidatedPeers. The server's RPC_PeerInfo prefix refuses any connection missing
 * from that list, a disconnect removes the entry, and the client's failure panel shows the stored
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;

namespace MagicPlugin.Utils;

[HarmonyPatch]
class VersionCheck
{
    [HarmonyPrefix]
    [HarmonyPatch(typeof(ZNet), nameof(ZNet.OnNewConnection))]
    static void OnNewConnection_Prefix(ZNetPeer peer, ref ZNet __instance)
    {
        Logging.LogDebug("Registering version RPC Handler..");
        // Registered before the invoke below, so the other side's version message, sent the same
        // way, finds a handler on this connection.
        peer.m_rpc.Register<ZPackage>("MagicPlugin_VersionCheck",
            new System.Action<ZRpc, ZPackage>(RpcHandlers.RPC_MagicPlugin_Version));

        Logging.LogDebug("Invoking version check..");
        ZPackage package = new();
        package.Write("1.6.2");
        peer.m_rpc.Invoke("MagicPlugin_VersionCheck", package);
    }

    [HarmonyPostfix]
    [HarmonyPatch(typeof(FejdStartup), nameof(FejdStartup.ShowConnectError))]
    static void ShowConnectError_Postfix(FejdStartup __instance)
    {
        // Acts only when the failure panel is visible. It sets the text's resize bounds to 15–25,
        // then appends the stored mismatch text on a new line.
        if (!__instance.m_connectionFailedPanel.activeSelf)
            return;

        __instance.m_connectionFailedError.resizeTextMaxSize = 25;
        __instance.m_connectionFailedError.resizeTextMinSize = 15;
        __instance.m_connectionFailedError.text += $"\n{Plugin.connectionError}";
    }

    [HarmonyPrefix]
    [HarmonyPatch(typeof(ZNet), nameof(ZNet.Disconnect))]
    static void Disconnect_Prefix(ZNetPeer peer, ref ZNet __instance)
    {
        if (!__instance.IsServer())
            return;

        Logging.LogInfo($"Peer ({peer.m_rpc.m_socket.GetHostName()}) disconnected, removing from validated list..");
        // Keeps ValidatedPeers limited to live connections, so a peer that reconnects must pass
        // the version check again.
        RpcHandlers.ValidatedPeers.Remove(peer.m_rpc);
    }

    [HarmonyPatch(typeof(ZNet), nameof(ZNet.RPC_PeerInfo))]
    private static class RPCPeerInfoPatch
    {
        private static bool Prefix(ZRpc rpc, ref ZNet __instance)
        {
            // On the server, a connection that never passed the version handler gets ErrorVersion,
            // and returning false skips the game's own peer-info handling. Clients always fall
            // through.
            if (!__instance.IsServer() || RpcHandlers.ValidatedPeers.Contains(rpc))
                return true;

            Logging.LogWarning(
                $"Peer ({rpc.m_socket.GetHostName()}) never sent version or couldn't due to previous disconnect, disconnecting..");
            rpc.Invoke("Error", (int)ZNet.ConnectionStatus.ErrorVersion);
            return false;
        }

        private static void Postfix()
        {
            ZRoutedRpc.instance.InvokeRoutedRPC(ZRoutedRpc.instance.GetServerPeerID(),
                "RequestAdminSync",
                new ZPackage());
        }
    }

    private static class RpcHandlers
    {
        public static readonly List<ZRpc> ValidatedPeers = new();

        public static void RPC_MagicPlugin_Version(ZRpc rpc, ZPackage pkg)
        {
            string version = pkg.ReadString();
            Logging.LogInfo($"Version check, local: 1.6.2, remote: {version}");
            if (version != "1.6.2")
            {
                Plugin.connectionError = $"MagicPlugin Installed: 1.6.2\n Needed: {version}";
                if (!ZNet.instance.IsServer()) return;

                Logging.LogWarning($"Peer ({rpc.m_socket.GetHostName()}) has incompatible version, disconnecting..");
                rpc.Invoke("Error", (int)ZNet.ConnectionStatus.ErrorVersion);
            }
            else
            {
                if (!ZNet.instance.IsServer())
                {
                    Logging.LogInfo($"Received same version from server!");
                    return;
                }

                Logging.LogInfo($"Adding peer ({rpc.m_socket.GetHostName()}) to validated list..");
                ValidatedPeers.Add(rpc);
            }
        }
    }
}
