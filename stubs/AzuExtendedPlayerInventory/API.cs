/*
 * Stand-in for the extended player inventory plug-in's API, with a plug-in class under its GUID so
 * the host can load it. It keeps the list of extra equipment slots: their names, the function that
 * gives a player's item in the slot and the one that says which items fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx;
using BepInEx.Bootstrap;

namespace AzuExtendedPlayerInventory
{
    public class SlotInfo
    {
        public string[] SlotNames { get; set; }
        public Func<Player, ItemDrop.ItemData>[] GetItemFuncs { get; set; }
    }

    public static class API
    {
        private static readonly List<(string name, Func<Player, ItemDrop.ItemData> getItem, Func<ItemDrop.ItemData, bool> isValid)> s_slots = new();

        public static bool IsLoaded() => Chainloader.PluginInfos.ContainsKey(InventoryPlugin.GUID);

        public static SlotInfo GetSlots() => new()
        {
            SlotNames = s_slots.Select(s => s.name).ToArray(),
            GetItemFuncs = s_slots.Select(s => s.getItem).ToArray(),
        };

        /// <summary>Adds a slot at the index (at the end for -1); false if the name is taken.</summary>
        public static bool AddSlot(string slotName, Func<Player, ItemDrop.ItemData> getItem, Func<ItemDrop.ItemData, bool> isValid, int index = -1)
        {
            if (s_slots.Any(s => s.name == slotName)) return false;
            s_slots.Insert(index < 0 || index > s_slots.Count ? s_slots.Count : index, (slotName, getItem, isValid));
            return true;
        }

        public static bool RemoveSlot(string slotName) => s_slots.RemoveAll(s => s.name == slotName) > 0;
    }

    [BepInPlugin(GUID, "AzuExtendedPlayerInventory", "1.0.0")]
    public class InventoryPlugin : BaseUnityPlugin
    {
        public const string GUID = "Azumatt.AzuExtendedPlayerInventory";
    }
}
