/*
 * Registers six custom items from the plugin's asset bundle and creates their settings. Init runs
 * one routine per item, and each routine follows the same steps. It builds an ItemManager.Item
 * from a prefab name, adds the crafting station with its level and the craft and upgrade costs,
 * then calls Snapshot and marks the recipe configurable. Finally it reads the item's localized
 * names and creates its tunable values, keeping every entry in a static MPPlugin field. The two
 * totem routines also keep the prefab's first icon in MPPlugin, and ObjectDBPatch later reuses
 * those icons for the totem cooldown effects.
 */
using BepInEx.Configuration;
using UnityEngine;

namespace MagicPlugin.MagicPlugin.Utils;

internal class WeaponSetup
{
    /// <summary>
    /// Each routine writes only its own item's MPPlugin fields, so none depends on another having
    /// run first. The totem routines still have to run before ObjectDB.Awake reads their icons.
    /// </summary>
    public static void Init()
    {
        SurtlingStaffInit();
        NeckTotemInit();
        WolfTotemInit();
        EikthyrsStaffInit();
        ArcticStaffInit();
        HealStaffInit();
    }

    /// <summary>
    /// Surtling Staff: forge level 1. Every damage setting may be set as low as 0, while the drain
    /// can't go below 10.
    /// </summary>
    private static void SurtlingStaffInit()
    {
        //This will create the item from the bundle and apply the metadata for the custom configuration.
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_SurtlingStaff");
        config.Crafting.Add(ItemManager.CraftingTable.Forge, 1);
        config.RequiredItems.Add("SurtlingCore", 1);
        config.RequiredItems.Add("RoundLog", 10);
        config.RequiredItems.Add("Copper", 2);
        config.RequiredItems.Add("Coal", 4);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("SurtlingCore", 1);
        config.RequiredUpgradeItems.Add("Coal", 2);
        config.RequiredUpgradeItems.Add("Copper", 1);
        // Snapshot comes after every craft and upgrade cost has been added and before the recipe
        // is marked configurable; each routine here keeps that step order.
        config.Snapshot();
        config.Configurable = ItemManager.Configurability.Recipe;

        // The same items value is passed as the first argument of every config call below, so keys
        // that repeat across items, such as AOE Range or Magic Source Drain, each carry their own
        // item's names.
        var items = MagicPluginUtils.GetLocalizedNames(config);

        // Each setting is created with true as its last argument and, in most cases, an
        // AcceptableValueRange that BepInEx enforces on the value; chop damage defaults to 30
        // within 0 to 200.
        MPPlugin.treeDamage = MPPlugin._instance.config(items, "Chop Damage", 30f,
            new ConfigDescription("Base tree damage of Surtling Staff.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        // The lower bound of 1 keeps the fireball area from being set to zero width; the default
        // is 3, the same as Eikthyrs Staff's.
        MPPlugin.surtlingAOE = MPPlugin._instance.config(items, "AOE Range", 3f,
            new ConfigDescription("How wide the AOE damage of the Surtling Staffs fireball.",
                new AcceptableValueRange<float>(1f, 5f)), true);

        MPPlugin.surtlingFireDamage = MPPlugin._instance.config(items, "Fire Damage", 32f,
            new ConfigDescription("Surtling Staffs base fire damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        // Drain per attack is bounded to 10 through 100, the same as the other two attack staffs.
        MPPlugin.surtlingSource = MPPlugin._instance.config(items, "Magic Source Drain", 15f,
            new ConfigDescription("Magic source drain amount per attack",
                new AcceptableValueRange<float>(10f, 100f)), true);

        MPPlugin.surtlingBluntDamage = MPPlugin._instance.config(items, "Blunt Damage", 24f,
            new ConfigDescription("Surtling Staffs base blunt damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        // Attack force allows up to 300, a higher cap than the 200 used for damage values.
        MPPlugin.surtlingAttackForce = MPPlugin._instance.config(items, "Attack Force", 25f,
            new ConfigDescription("Surtling Staffs base attack force.",
                new AcceptableValueRange<float>(0f, 300f)), true);
    }
    /// <summary>
    /// Neck Totem: workbench level 1, with three settings: health sacrifice, cooldown and drain per
    /// summon.
    /// </summary>
    private static void NeckTotemInit()
    {
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_NeckTotem");
        config.Crafting.Add(ItemManager.CraftingTable.Workbench, 1);
        config.RequiredItems.Add("TrophyNeck", 2);
        config.RequiredItems.Add("AncientSeed", 4);
        config.RequiredItems.Add("NeckTail", 8);
        config.RequiredItems.Add("Resin", 20);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("AncientSeed", 2);
        config.RequiredUpgradeItems.Add("NeckTail", 4);
        config.RequiredUpgradeItems.Add("Resin", 10);
        config.Snapshot();
        config.Configurable = ItemManager.Configurability.Recipe;

        var items = MagicPluginUtils.GetLocalizedNames(config);

        // By its description this is a percent of health and 0 disables the sacrifice; the range
        // caps it at 50, and the default is 15.
        MPPlugin.neckHpSacrifice = MPPlugin._instance.config(items, "HP Sacrifice", 15f,
            new ConfigDescription("HP needed to sacrifice to summon Neckzilla in percent. Set to 0 to disable",
                new AcceptableValueRange<float>(0f, 50f)), true);

        // The cooldown may be set from 30 to 300 and defaults to 60; the Wolf Totem uses the same
        // bounds.
        MPPlugin.neckTotemCD = MPPlugin._instance.config(items, "Cooldown", 60f,
            new ConfigDescription("Cooldown timer for the next summon.",
                new AcceptableValueRange<float>(30f, 300f)), true);

        // Summon drains allow up to 200, twice the cap of the staffs' per-attack drain.
        MPPlugin.neckSource = MPPlugin._instance.config(items, "Magic Source Drain", 75f,
            new ConfigDescription("Magic source drain amount per summon",
                new AcceptableValueRange<float>(10f, 200f)), true);

        // Shared item data is read through the prefab's ItemDrop component; if the prefab's icon
        // array were empty, m_icons[0] would throw.
        var prefab = config.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        // ObjectDBPatch uses this icon for the necktotem_cd status effect.
        MPPlugin.neckTotemIcon = prefab.m_icons[0];


    }
    /// <summary>
    /// Wolf Totem: needs a level 7 forge, the highest station level among these items, with its
    /// station cap set before Snapshot.
    /// </summary>
    private static void WolfTotemInit()
    {
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_WolfTotem");
        config.Crafting.Add(ItemManager.CraftingTable.Forge, 7);
        config.RequiredItems.Add("TrophyCultist", 1);
        config.RequiredItems.Add("WolfFang", 6);
        config.RequiredItems.Add("Silver", 2);
        config.RequiredItems.Add("WolfPelt", 10);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("WolfFang", 3);
        config.RequiredUpgradeItems.Add("Silver", 1);
        config.RequiredUpgradeItems.Add("WolfPelt", 5);
        config.MaximumRequiredStationLevel = 7;
        config.Snapshot();
        config.Configurable = ItemManager.Configurability.Recipe;

        var items = MagicPluginUtils.GetLocalizedNames(config);

        // The default of 40 sits close to the cap of 50, far above the Neck Totem's 15.
        MPPlugin.wolfHpSacrifice = MPPlugin._instance.config(items, "HP Sacrifice", 40f,
            new ConfigDescription("HP needed to sacrifice to summon Occultist. Set to 0 to disable",
                new AcceptableValueRange<float>(0f, 50f)), true);

        MPPlugin.wolfTotemCD = MPPlugin._instance.config(items, "Cooldown", 60f,
            new ConfigDescription("Cooldown timer for the next summon.",
                new AcceptableValueRange<float>(30f, 300f)), true);

        // The default drain of 120 is the largest of all the items here, within the same 10 to 200
        // bound as the Neck Totem.
        MPPlugin.wolfSource = MPPlugin._instance.config(items, "Magic Source Drain", 120f,
            new ConfigDescription("Magic source drain amount per summon",
                new AcceptableValueRange<float>(10f, 200f)), true);

        var prefab = config.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        // ObjectDBPatch uses this icon for the wolftotem_cd status effect.
        MPPlugin.wolfTotemIcon = prefab.m_icons[0];
    }
    /// <summary>
    /// Eikthyrs Staff: workbench level 3 with a station cap of 5. DestructiblePatch applies its
    /// mining tier only to hits that carry pickaxe damage above zero.
    /// </summary>
    private static void EikthyrsStaffInit()
    {
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_EikthyrsStaff");
        config.Crafting.Add(ItemManager.CraftingTable.Workbench, 3);
        config.RequiredItems.Add("TrophyEikthyr", 1);
        config.RequiredItems.Add("HardAntler", 3);
        config.RequiredItems.Add("Wood", 10);
        config.RequiredItems.Add("Stone", 6);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("HardAntler", 1);
        config.RequiredUpgradeItems.Add("Wood", 5);
        config.RequiredUpgradeItems.Add("Stone", 3);
        config.MaximumRequiredStationLevel = 5;
        config.Snapshot();
        config.Configurable = ItemManager.Configurability.Recipe;

        var items = MagicPluginUtils.GetLocalizedNames(config);

        // Pickaxe damage defaults to 30 within 0 to 200, the same default and bounds as the
        // Surtling Staff's chop damage.
        MPPlugin.pickaxeDamage = MPPlugin._instance.config(items, "Pickaxe Damage", 30f,
            new ConfigDescription("Base pickaxe damage of Eikthyrs Staff.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        // The lightning ball area has the same 1 to 5 bound and default of 3 as the Surtling
        // Staff's fireball.
        MPPlugin.eikthyrsAOE = MPPlugin._instance.config(items, "AOE Range", 3f,
            new ConfigDescription("How wide the AOE damage of the Eikthyrs Staff lightningball.",
                new AcceptableValueRange<float>(1f, 5f)), true);

        MPPlugin.eikthyrsLightningDamage = MPPlugin._instance.config(items, "Lightning Damage", 17f,
            new ConfigDescription("Eikthyrs Staffs base lightning damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        MPPlugin.eikthyrsSource = MPPlugin._instance.config(items, "Magic Source Drain", 15f,
            new ConfigDescription("Magic source drain amount per attack",
                new AcceptableValueRange<float>(10f, 100f)), true);

        // Its pierce default of 13 is the lowest of the staffs' damage defaults.
        MPPlugin.eikthyrsPierceDamage = MPPlugin._instance.config(items, "Pierce Damage", 13f,
            new ConfigDescription("Eikthyrs Staffs base pierce damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        MPPlugin.eikthyrsAttackForce = MPPlugin._instance.config(items, "Attack Force", 20f,
            new ConfigDescription("Eikthyrs Staffs base attack force.",
                new AcceptableValueRange<float>(0f, 300f)), true);
    }
    /// <summary>
    /// Arctic Staff: forge level 7 with a station cap of 7. Its attack force default of 100 is four
    /// times the Surtling Staff's 25.
    /// </summary>
    private static void ArcticStaffInit()
    {
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_ArcticStaff");
        config.Crafting.Add(ItemManager.CraftingTable.Forge, 7);
        config.RequiredItems.Add("DragonTear", 2);
        config.RequiredItems.Add("ElderBark", 10);
        config.RequiredItems.Add("Crystal", 6);
        config.RequiredItems.Add("Silver", 4);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("ElderBark", 5);
        config.RequiredUpgradeItems.Add("Crystal", 3);
        config.RequiredUpgradeItems.Add("Silver", 2);
        config.Snapshot();
        config.MaximumRequiredStationLevel = 7;
        config.Configurable = ItemManager.Configurability.Recipe;

        var items = MagicPluginUtils.GetLocalizedNames(config);

        // Frost damage defaults to 45, the highest elemental default among the staffs.
        MPPlugin.arcticFrostDamage = MPPlugin._instance.config(items, "Frost Damage", 45f,
            new ConfigDescription("Arctic Staffs base frost damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        MPPlugin.arcticSpiritDamage = MPPlugin._instance.config(items, "Spirit Damage", 15f,
            new ConfigDescription("Arctic Staffs base spirit damage.",
                new AcceptableValueRange<float>(0f, 200f)), true);

        MPPlugin.arcticSource = MPPlugin._instance.config(items, "Magic Source Drain", 15f,
            new ConfigDescription("Magic source drain amount per attack.",
                new AcceptableValueRange<float>(10f, 100f)), true);

        MPPlugin.arcticPierce = MPPlugin._instance.config(items, "Pierce Damage", 30f,
            new ConfigDescription("Arctic Staffs base pierce damage",
                new AcceptableValueRange<float>(0f, 200f)), true);

        MPPlugin.arcticAttackForce = MPPlugin._instance.config(items, "Attack Force", 100f,
            new ConfigDescription("Arctic Staffs base attack force.",
                new AcceptableValueRange<float>(0f, 300f)), true);
    }
    /// <summary>
    /// Staff of Healing: forge level 4. Its drain, amount, duration, interval, range and cooldown
    /// are all tunable.
    /// </summary>
    private static void HealStaffInit()
    {
        var config = new ItemManager.Item(MPPlugin.magicBundle, "BMP_HealStaff");
        config.Crafting.Add(ItemManager.CraftingTable.Forge, 4);
        config.RequiredItems.Add("AncientSeed", 10);
        config.RequiredItems.Add("Guck", 8);
        config.RequiredItems.Add("Iron", 4);
        config.RequiredItems.Add("ElderBark", 10);

        // The following upgrade fields don't exist by default for custom items without crafting costs.  You must declare fields and their values first before assignment.
        config.RequiredUpgradeItems.Add("Guck", 4);
        config.RequiredUpgradeItems.Add("Iron", 2);
        config.RequiredUpgradeItems.Add("ElderBark", 5);
        config.Snapshot();
        config.Configurable = ItemManager.Configurability.Recipe;
        var items = MagicPluginUtils.GetLocalizedNames(config);

        // Unlike every other setting here, this one has no AcceptableValueRange, so any float is
        // accepted.
        MPPlugin.healStaffSource = MPPlugin._instance.config(items, "Magic Source Drain", 60f,
            new ConfigDescription("Magic source drain amount per heal."), true);
        // The description says the amount is split over Duration / Interval ticks; with the
        // defaults, 10 / 0.5 = 20 ticks of 50 / 20 = 2.5 each.
        MPPlugin.healthOverTime = MPPlugin._instance.config(items, "Heal Amount", 50f,
            new ConfigDescription("Heal amount value overtime divided by healthOverTimeTicks(HealDuration / HealInterval) .",
                new AcceptableValueRange<float>(1f, 500f)), true);
        MPPlugin.healthOverTimeDuration = MPPlugin._instance.config(items, "Heal Duration", 10f,
            new ConfigDescription("Heal overtime duration.",
                new AcceptableValueRange<float>(1f, 30f)), true);
        // The 0.1 lower bound keeps the tick count finite: at the 30 maximum duration it gives at
        // most 300 ticks.
        MPPlugin.healthOverTimeInterval = MPPlugin._instance.config(items, "Heal Interval", 0.5f,
            new ConfigDescription("Heal overtime interval.",
                new AcceptableValueRange<float>(0.1f, 5f)), true);
        MPPlugin.healStaffRange = MPPlugin._instance.config(items, "Heal Range", 10f,
            new ConfigDescription("Staff of Healing heal range.",
                new AcceptableValueRange<float>(1f, 20f)), true);
        // The cooldown may be set from 1 to 100 and defaults to 10, the same as the default heal
        // duration.
        MPPlugin.healStaffCD = MPPlugin._instance.config(items, "Heal Cooldown", 10f,
            new ConfigDescription("Staff of Healing heal cooldown.",
                new AcceptableValueRange<float>(1f, 100f)), true);
    }
}
