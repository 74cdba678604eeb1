/*
 * Does the plug-in loader's part and the game's part, and no more. LoadPlugins finds the plug-in
 * classes in the plug-in assemblies, keeps the newest version of each GUID, skips one whose hard
 * dependency is missing, and creates the rest on the manager object, dependencies first. WakeGame
 * loads scene "main" and wakes the game's ZNetScene (with its crafting stations), ObjectDB (with the
 * items the plug-in's recipes and armoured skeleton name, Jewelcrafting's four perfect gems among
 * them, and a few effects), AudioMan, EnvMan and MessageHud. Tick runs the plug-ins' Update
 * for some frames; Quit destroys the plug-ins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Logging;
using UnityEngine;
using UnityEngine.SceneManagement;
using Logger = BepInEx.Logging.Logger;

namespace Host;

public static class Loader
{
    /// <summary>
    /// Assembly simple names. LoadAssembly reuses an assembly of that name already in the
    /// AppDomain, or else loads name.dll from the program's base directory. Their order does not
    /// settle load order between dependent plug-ins, since Load visits dependencies first.
    /// </summary>
    public static readonly string[] PluginAssemblies = { "AzuExtendedPlayerInventory", "Jewelcrafting", "Groups", "MagicPlugin" };
    /// <summary>
    /// Each name becomes an empty inactive child object with a CraftingStation, put in ZNetScene's
    /// prefab list before it wakes.
    /// </summary>
    public static readonly string[] Stations = { "piece_workbench", "piece_cauldron", "forge", "piece_artisanstation", "piece_stonecutter", "piece_magetable", "blackforge" };
    /// <summary>
    /// Each name gets an empty object with an ItemDrop, added to ObjectDB's item list before it
    /// wakes. Feaster must stay in this list, because WakeGame fetches it by name to attach a piece
    /// table.
    /// </summary>
    public static readonly string[] VanillaItems =
    {
        "Wood", "Resin", "BoneFragments", "Feaster",
        "Amber", "AmberPearl", "AncientSeed", "AskHide", "BjornPaw", "BlackCore", "BlackMetal", "Blackwood", "Blueberries", "Bronze",
        "Carrot", "CelestialFeather", "Chain", "CharredBone", "Coal", "CookedWolfMeat", "Copper", "Crystal", "Dandelion", "DeerHide",
        "DeerMeat", "DragonTear", "Eitr", "ElderBark", "Feathers", "FineWood", "FlametalNew", "Flint", "FreezeGland", "GoblinTotem",
        "GreydwarfEye", "Guck", "HardAntler", "Honey", "Iron", "Mandible", "Mushroom", "MushroomYellow", "NeckTail", "Onion",
        "Raspberry", "RawMeat", "Root", "RoundLog", "Ruby", "Silver", "Softtissue", "SurtlingCore", "Thistle", "Thunderstone",
        "TrollHide", "TrophyAsksvin", "TrophyBjorn", "TrophyBjornUndead", "TrophyCharredMelee", "TrophyDragonQueen", "TrophyEikthyr",
        "TrophyFallenValkyrie", "TrophyFrostTroll", "TrophyGoblinKing", "TrophyHatchling", "TrophyNeck", "TrophySeekerBrute",
        "TrophySeekerQueen", "TrophySkeleton", "TrophySkeletonPoison", "TrophySurtling", "TrophyUlv", "TrophyWolf",
        "UndeadBjornRibcage", "Wisp", "WolfClaw", "WolfFang", "WolfHairBundle", "WolfMeat", "WolfPelt", "YggdrasilWood", "YmirRemains",
        "Perfect_Blue_Socket", "Perfect_Green_Socket", "Perfect_Purple_Socket", "Perfect_Red_Socket",
        "THSwordKrom", "Battleaxe", "BattleaxeCrystal", "AtgeirBlackmetal", "AtgeirHimminAfl", "AtgeirIron", "SledgeDemolisher",
        "SledgeIron", "HelmetIron", "HelmetDrake", "HelmetPadded", "HelmetCarapace", "ArmorIronChest", "ArmorWolfChest",
        "ArmorPaddedCuirass", "ArmorCarapaceChest", "ArmorIronLegs", "ArmorWolfLegs", "ArmorPaddedGreaves", "ArmorCarapaceLegs",
        "CapeWolf", "CapeFeather", "CapeLox",
    };
    /// <summary>
    /// Each becomes a bare SE_Stats with only its name set.
    /// </summary>
    public static readonly string[] VanillaEffects = { "Cold", "Freezing", "Wet", "Immobilized" };

    /// <summary>
    /// Host lines print under this source name; for example "[Info   :   BepInEx] 4 plugins to
    /// load".
    /// </summary>
    private static readonly ManualLogSource Log = Logger.CreateLogSource("BepInEx");
    /// <summary>
    /// Plug-ins in creation order, which places each after its dependencies; Tick and Quit walk
    /// this list.
    /// </summary>
    public static readonly List<BaseUnityPlugin> Plugins = new();

    public static void LoadPlugins(string gameDir)
    {
        // The config path and manager object are set first, because creating a plug-in reads
        // Paths.ConfigPath in the BaseUnityPlugin constructor, and Load adds each plug-in to
        // ManagerObject.
        Paths.ConfigPath = Path.Combine(gameDir, "BepInEx", "config");
        Chainloader.ManagerObject = new GameObject("BepInEx_Manager");
        // Abstract classes and classes without a BepInPlugin attribute are dropped. A missing
        // assembly file makes Assembly.LoadFrom throw, which ends the whole call.
        List<(Type type, BepInPlugin meta)> found = PluginAssemblies.Select(LoadAssembly).SelectMany(a => a.GetTypes())
            .Where(t => typeof(BaseUnityPlugin).IsAssignableFrom(t) && !t.IsAbstract)
            .Select(t => (t, t.GetCustomAttribute<BepInPlugin>())).Where(p => p.Item2 != null).ToList();
        Dictionary<string, (Type type, BepInPlugin meta)> newest = new();
        foreach (var versions in found.GroupBy(p => p.meta.GUID))
        {
            // System.Version compares part by part, so 1.10.0 sorts above 1.9.0. OrderByDescending
            // is stable, so of two equal versions the first one found is kept.
            var ordered = versions.OrderByDescending(p => p.meta.Version).ToList();
            newest[versions.Key] = ordered[0];
            foreach (var older in ordered.Skip(1))
                Log.LogWarning($"Skipping [{older.meta.Name} {older.meta.Version}] because a newer version exists ({ordered[0].meta.Version})");
        }
        Log.LogInfo($"{newest.Count} plugins to load");
        // Shared by every recursive Load. A GUID is marked before its dependencies are visited, so
        // cycles end. In a hard cycle A to B to A, the inner visit of A finds it not yet in
        // PluginInfos, so B fails and then A fails as well.
        HashSet<string> done = new();
        foreach (string guid in newest.Keys) Load(guid, newest, done);
    }

    private static Assembly LoadAssembly(string name) =>
        AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name)
        ?? Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, name + ".dll"));

    private static bool Load(string guid, Dictionary<string, (Type type, BepInPlugin meta)> plugins, HashSet<string> done)
    {
        // A revisit reports whether the earlier visit ended in creation, reading the registry
        // instead of working it out again.
        if (done.Contains(guid)) return Chainloader.PluginInfos.ContainsKey(guid);
        done.Add(guid);
        (Type type, BepInPlugin meta) = plugins[guid];
        List<string> missing = new();
        foreach (BepInDependency dependency in type.GetCustomAttributes<BepInDependency>())
        {
            // A dependency outside the chosen plug-ins is absent without any recursion. An absent
            // soft dependency is ignored, and a flag value that includes HardDependency counts as
            // hard.
            bool present = plugins.ContainsKey(dependency.DependencyGUID) && Load(dependency.DependencyGUID, plugins, done);
            if (!present && (dependency.Flags & BepInDependency.DependencyFlags.HardDependency) != 0) missing.Add(dependency.DependencyGUID);
        }
        if (missing.Count > 0)
        {
            Log.LogError($"Could not load [{meta.Name} {meta.Version}] because it has missing dependencies: {string.Join(", ", missing)}");
            return false;
        }
        Log.LogInfo($"Loading [{meta.Name} {meta.Version}]");
        // Creating the component runs BaseUnityPlugin's constructor, which builds the plug-in's
        // Info, log source and config file.
        BaseUnityPlugin plugin = (BaseUnityPlugin)Chainloader.ManagerObject.AddComponent(type);
        // It is registered only after creation, so later revisits of this GUID, and API.IsLoaded
        // for the inventory plug-in, treat it as loaded.
        Chainloader.PluginInfos[guid] = plugin.Info;
        Plugins.Add(plugin);
        return true;
    }

    public static void WakeGame()
    {
        SceneManager.LoadScene("main");
        GameObject assets = new("VanillaAssets");
        // The asset root stays inactive, so the ItemDrop and CraftingStation components on its
        // children never wake.
        assets.SetActive(false);
        GameObject game = new("_GameMain");
        // The game object stays inactive while its components are added, so their Awake waits for
        // SetActive(true), after the prefab, item and effect lists are filled.
        game.SetActive(false);
        ZNetScene scene = game.AddComponent<ZNetScene>();
        scene.m_prefabs.AddRange(Stations.Select(n => Asset(assets, n).AddComponent<CraftingStation>().gameObject));
        ObjectDB objectDB = game.AddComponent<ObjectDB>();
        objectDB.m_items.AddRange(VanillaItems.Select(n => Asset(assets, n).AddComponent<ItemDrop>().gameObject));
        // This needs Feaster already in m_items. Its shared data gets an empty piece table on its
        // own inactive asset object.
        objectDB.GetItemPrefab("Feaster").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces = Asset(assets, "_FeasterPieces").AddComponent<PieceTable>();
        objectDB.m_StatusEffects.AddRange(VanillaEffects.Select(n =>
        {
            SE_Stats effect = ScriptableObject.CreateInstance<SE_Stats>();
            effect.name = n;
            return effect;
        }));
        game.AddComponent<AudioMan>();
        game.AddComponent<EnvMan>();
        game.AddComponent<MessageHud>();
        game.SetActive(true);
        // The counts are taken after activation, so anything added while the components woke is
        // included.
        Log.LogInfo($"Scene main: ObjectDB has {objectDB.m_items.Count} items, {objectDB.m_recipes.Count} recipes, " +
                    $"{objectDB.m_StatusEffects.Count} status effects; ZNetScene has {scene.m_prefabs.Count} prefabs");
    }

    private static GameObject Asset(GameObject root, string name)
    {
        // Each call makes a new object, even for a repeated name. Parenting with
        // worldPositionStays false leaves its local transform at the default.
        GameObject asset = new(name);
        asset.transform.SetParent(root.transform, false);
        return asset;
    }

    public static void Tick(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            foreach (BaseUnityPlugin plugin in Plugins)
                plugin.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(plugin, null);
            // This closes the frame before the next pass.
            Time.EndFrame();
        }
    }

    public static void Quit()
    {
        foreach (BaseUnityPlugin plugin in Plugins) UnityEngine.Object.Destroy(plugin);
        // Emptying the list makes any later Tick call nothing. The closing Time.EndFrame ends the
        // frame in which the destroys were issued.
        Plugins.Clear();
        Time.EndFrame();
    }
}
