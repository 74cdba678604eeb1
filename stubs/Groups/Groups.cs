/*
 * Stand-in for the Groups plug-in's API, with a plug-in class under its GUID so the host can load
 * it. With no server here, the group holds whoever is added to it.
 */
using System.Collections.Generic;
using BepInEx;
using BepInEx.Bootstrap;

namespace Groups
{
    public struct PlayerReference
    {
        public long peerId;
        public string name;
    }

    public static class API
    {
        public static readonly List<PlayerReference> members = new();

        public static bool IsLoaded() => Chainloader.PluginInfos.ContainsKey(GroupsPlugin.GUID);

        public static List<PlayerReference> GroupPlayers() => new(members);
    }

    [BepInPlugin(GUID, "Groups", "1.0.0")]
    public class GroupsPlugin : BaseUnityPlugin
    {
        public const string GUID = "org.bepinex.plugins.groups";
    }
}
