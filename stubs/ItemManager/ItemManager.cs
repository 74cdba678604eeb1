/*
 * Stand-in for the ItemManager library, compiled into the plug-in as source (its API takes the
 * plug-in's own CraftingTable and Configurability enums from Magic.cs). An Item keeps its prefab and
 * recipe; PrefabManager loads the plug-in's embedded bundle and keeps registered prefabs. When
 * ZNetScene wakes, every registered prefab joins it; when ObjectDB wakes, every item joins it with
 * a recipe at its station (requirements that ObjectDB does not hold are left out). Configurable
 * binds settings in the plug-in's config, under the item's name: Recipe gives the station level and
 * the crafting costs, Stats the maximum quality and eitr regen; each is applied at once and on
 * every change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using CraftingTableEnum = MagicPlugin.CraftingTable;
using ConfigurabilityFlags = MagicPlugin.Configurability;

namespace ItemManager
{
    [AttributeUsage(AttributeTargets.Field)]
    public class InternalName : Attribute
    {
        public readonly string internalName;

        public InternalName(string internalName) => this.internalName = internalName;
    }

    /// <summary>The library's names for the plug-in's crafting tables.</summary>
    public static class CraftingTable
    {
        public const CraftingTableEnum Workbench = CraftingTableEnum.Workbench;
        public const CraftingTableEnum Forge = CraftingTableEnum.Forge;
    }

    public static class Configurability
    {
        public const ConfigurabilityFlags Recipe = ConfigurabilityFlags.Recipe;
    }

    public class CraftingStationList : IEnumerable<(CraftingTableEnum table, string custom, int level)>
    {
        internal readonly List<(CraftingTableEnum table, string custom, int level)> stations = new();

        public void Add(CraftingTableEnum table, int level) => stations.Add((table, null, level));

        public void Add(string customTableName, int level) => stations.Add((CraftingTableEnum.Custom, customTableName, level));

        public IEnumerator<(CraftingTableEnum table, string custom, int level)> GetEnumerator() => stations.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RequirementList : IEnumerable<(string itemName, int amount)>
    {
        internal readonly List<(string itemName, int amount)> requirements = new();

        public void Add(string itemName, int amount) => requirements.Add((itemName, amount));

        /// <summary>An upgrade cost for one quality level; the stand-in keeps it as a per-level cost.</summary>
        public void Add(string itemName, int amount, int quality) => requirements.Add((itemName, amount));

        public IEnumerator<(string itemName, int amount)> GetEnumerator() => requirements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Item
    {
        internal static readonly List<Item> registeredItems = new();

        private ConfigurabilityFlags configurable;
        private Recipe recipe;
        private ConfigEntry<int> stationLevel;
        private ConfigEntry<string> craftingCosts;

        public Item(AssetBundle bundle, string prefabName) : this(PrefabManager.RegisterPrefab(bundle, prefabName))
        {
        }

        /// <summary>
        /// fixReference is ignored in this stub: the prefab is only recorded. The ItemManager
        /// library uses that flag to fix up the prefab's references when it is set.
        /// </summary>
        public Item(GameObject prefab, bool fixReference = true)
        {
            Prefab = prefab;
            registeredItems.Add(this);
            if (!PrefabManager.prefabs.Contains(prefab)) PrefabManager.prefabs.Add(prefab);
        }

        public GameObject Prefab { get; }
        public CraftingStationList Crafting { get; } = new();
        public RequirementList RequiredItems { get; } = new();
        public RequirementList RequiredUpgradeItems { get; } = new();
        public int MaximumRequiredStationLevel { get; set; } = int.MaxValue;

        public ConfigurabilityFlags Configurable
        {
            get => configurable;
            set
            {
                configurable = value;
                BindSettings();
            }
        }

        /// <summary>
        /// The body is empty in this stub, so no icon is made. The ItemManager library's Snapshot
        /// renders the item's prefab to create its inventory icon.
        /// </summary>
        public void Snapshot()
        {
        }

        private ItemDrop.ItemData.SharedData Shared => Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;

        private void BindSettings()
        {
            ConfigFile config = Chainloader.ManagerObject?.GetComponents<BaseUnityPlugin>()
                .FirstOrDefault(p => p.GetType().Assembly == typeof(Item).Assembly)?.Config;
            if (config == null) return;
            string section = Shared.m_name.Length > 0 ? Localization.instance.Localize(Shared.m_name).Trim() : Prefab.name;
            if ((configurable & ConfigurabilityFlags.Recipe) != 0 && stationLevel == null && Crafting.stations.Count > 0)
            {
                stationLevel = config.Bind(section, "Crafting Station Level", Crafting.stations[0].level,
                    new ConfigDescription("Required station level to craft the item."));
                craftingCosts = config.Bind(section, "Crafting Costs",
                    string.Join(",", RequiredItems.Select(r => $"{r.itemName}:{r.amount}")),
                    new ConfigDescription("Items needed to craft the item, as name:amount separated by commas."));
                stationLevel.SettingChanged += (_, _) => ApplyRecipeSettings();
                craftingCosts.SettingChanged += (_, _) => ApplyRecipeSettings();
            }
            if ((configurable & ConfigurabilityFlags.Stats) != 0)
            {
                ConfigEntry<int> maxQuality = config.Bind(section, "Max Quality", Shared.m_maxQuality, new ConfigDescription("Maximum quality of the item."));
                ConfigEntry<float> eitrRegen = config.Bind(section, "Eitr Regen", Shared.m_eitrRegenModifier, new ConfigDescription("Eitr regen modifier of the item."));
                void ApplyStats()
                {
                    Shared.m_maxQuality = maxQuality.Value;
                    Shared.m_eitrRegenModifier = eitrRegen.Value;
                }
                maxQuality.SettingChanged += (_, _) => ApplyStats();
                eitrRegen.SettingChanged += (_, _) => ApplyStats();
                ApplyStats();
            }
        }

        internal void AddToObjectDB(ObjectDB objectDB)
        {
            if (objectDB.GetItemPrefab(Prefab.name) == null) objectDB.m_items.Add(Prefab);
            if (Crafting.stations.Count == 0 || Crafting.stations[0].table == CraftingTableEnum.Disabled) return;
            recipe = ScriptableObject.CreateInstance<Recipe>();
            recipe.name = "Recipe_" + Prefab.name;
            recipe.m_item = Prefab.GetComponent<ItemDrop>();
            recipe.m_craftingStation = FindStation(Crafting.stations[0]);
            ApplyRecipeSettings();
            objectDB.m_recipes.RemoveAll(r => r.name == recipe.name);
            objectDB.m_recipes.Add(recipe);
        }

        private void ApplyRecipeSettings()
        {
            if (recipe == null) return;
            recipe.m_minStationLevel = Math.Min(stationLevel?.Value ?? Crafting.stations[0].level, MaximumRequiredStationLevel);
            List<(string itemName, int amount)> costs = craftingCosts == null
                ? RequiredItems.requirements
                : craftingCosts.Value.Split(',').Select(c => c.Split(':')).Where(p => p.Length == 2)
                    .Select(p => (p[0].Trim(), int.TryParse(p[1], out int amount) ? amount : 1)).ToList();
            recipe.m_resources = costs.Select(c => c.itemName).Concat(RequiredUpgradeItems.Select(u => u.itemName)).Distinct()
                .Select(name => new Piece.Requirement
                {
                    m_resItem = ObjectDB.instance.GetItemPrefab(name)?.GetComponent<ItemDrop>(),
                    m_amount = costs.Where(c => c.itemName == name).Sum(c => c.amount),
                    m_amountPerLevel = RequiredUpgradeItems.Where(u => u.itemName == name).Sum(u => u.amount),
                })
                .Where(r => r.m_resItem != null).ToArray();
        }

        private static CraftingStation FindStation((CraftingTableEnum table, string custom, int level) station)
        {
            if (station.table == CraftingTableEnum.Inventory) return null;
            string name = station.custom ?? typeof(CraftingTableEnum).GetField(station.table.ToString())
                .GetCustomAttribute<InternalName>()?.internalName;
            GameObject piece = name == null ? null : ZNetScene.instance?.GetPrefab(name);
            return piece != null ? piece.GetComponent<CraftingStation>() : null;
        }
    }

    public static class PrefabManager
    {
        internal static readonly List<GameObject> prefabs = new();

        /// <summary>Loads the bundle embedded in the plug-in as the resource "folder.file".</summary>
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets")
        {
            Assembly assembly = typeof(PrefabManager).Assembly;
            string resource = assembly.GetManifestResourceNames().Single(n => n.EndsWith($"{folderName}.{assetBundleFileName}"));
            using Stream stream = assembly.GetManifestResourceStream(resource);
            return AssetBundle.LoadFromStream(stream);
        }

        public static GameObject RegisterPrefab(AssetBundle assets, string prefabName)
        {
            GameObject prefab = assets.LoadAsset<GameObject>(prefabName);
            if (prefab == null) throw new ArgumentException($"No prefab {prefabName} in the asset bundle");
            if (!prefabs.Contains(prefab)) prefabs.Add(prefab);
            return prefab;
        }

        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class RegisterInZNetScene
        {
            private static void Postfix(ZNetScene __instance)
            {
                foreach (GameObject prefab in prefabs.Where(p => !__instance.m_prefabs.Contains(p)))
                {
                    __instance.m_prefabs.Add(prefab);
                    __instance.m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
                }
            }
        }

        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        private static class RegisterInObjectDB
        {
            private static void Postfix(ObjectDB __instance)
            {
                foreach (Item item in Item.registeredItems) item.AddToObjectDB(__instance);
            }
        }
    }
}
