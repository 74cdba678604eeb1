/*
 * Registers ten Jewelcrafting rings and necklaces as craftable items, but only when the
 * Jewelcrafting API reports it is loaded. Each builder clones a colored template, gives it
 * localization tokens, caps quality at 1 and adds a level-3 gemcutter's table recipe of socket
 * gems, chains and a material. The Dvergr pieces carry an eitr regen stat in their item data; the
 * resist pieces attach a new SE_Stats making one damage type VeryResistant; the eitr pieces attach
 * an AddEitr effect whose amount follows a synced setting kept in the two static fields.
 */
using System.Collections.Generic;
using Jewelcrafting;
using MagicPlugin.SE;
using MagicPlugin.Functions;
using UnityEngine;
using BepInEx.Configuration;
using ItemManager;

namespace MagicPlugin.JCAdditions;

public static partial class RingsAndNecklaces
{
    /// <summary>
    /// Set by EitrRing and EitrNecklace; both stay null if Init returns early, so anything reading
    /// them must run after Init with Jewelcrafting loaded.
    /// </summary>
    public static ConfigEntry<float> _eitrRingEitr = null!;
    public static ConfigEntry<float> _eitrNecklaceEitr = null!;

    /// <summary>
    /// Plugin._Instance and Localization.instance must already exist, because the eitr builders
    /// create config entries through the plugin and localize item names. Each call builds every
    /// item and handler anew.
    /// </summary>
    public static void Init()
    {
        if (!API.IsLoaded()) return;
        DvergrRing();
        EitrRing();
        FireResistRing();
        FrostResistRing();
        PoisonResistRing();
        DvergrNecklace();
        EitrNecklace();
        FireResistNecklace();
        FrostResistNecklace();
        PoisonResistNecklace();
    }

    /// <summary>
    /// Blue ring with no status effect: its bonus is the 0.25 written straight into the shared eitr
    /// regen modifier, which is why Configurability.Stats is enabled here, unlike the resist pieces
    /// whose bonus lives in an SE_Stats.
    /// </summary>
    private static void DvergrRing()
    {
        Item ring = new(Jewelcrafting.API.CreateRingFromTemplate("Blue", Color.blue));

        ItemDrop itemDrop = ring.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_ring_dvergrring";
        itemDrop.m_itemData.m_shared.m_description = "$jc_ring_dvergrring_description";
        // With a maximum quality of 1 the piece has no upgrade levels beyond the crafted one.
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;
        itemDrop.m_itemData.m_shared.m_eitrRegenModifier = 0.25f;

        // The table name comes from Jewelcrafting rather than being written out. The required item
        // names below must match prefabs that the game or Jewelcrafting registers.
        ring.Crafting.Add(API.GetGemcuttersTable().name, 3);
        ring.MaximumRequiredStationLevel = 3;
        ring.RequiredItems.Add("Perfect_Blue_Socket", 5);
        ring.RequiredItems.Add("Chain", 2);
        ring.RequiredItems.Add("Eitr", 16);
        ring.Configurable = Configurability.Recipe | Configurability.Stats;
    }
    private static void FireResistRing()
    {
        Item ring = new(Jewelcrafting.API.CreateRingFromTemplate("Red", Color.red));

        ItemDrop itemDrop = ring.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_ring_fireresistring";
        itemDrop.m_itemData.m_shared.m_description = "$jc_ring_fireresistring_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        ring.Crafting.Add(API.GetGemcuttersTable().name, 3);
        ring.MaximumRequiredStationLevel = 3;
        ring.RequiredItems.Add("Perfect_Red_Socket", 5);
        ring.RequiredItems.Add("Chain", 2);
        ring.RequiredItems.Add("TrophySurtling", 1);
        ring.Configurable = Configurability.Recipe;

        // ScriptableObjects are made with CreateInstance, not new. The object name must be unique
        // per effect, since the game identifies status effects by a hash of it; hence a separate
        // suffix for every ring and necklace effect.
        var seFire = ScriptableObject.CreateInstance<SE_Stats>();
        seFire.name = "bmp_fireresist_ring";
        // Reusing the item's name token and icon makes the effect appear under the same translated
        // name and picture as the ring.
        seFire.m_name = itemDrop.m_itemData.m_shared.m_name;
        seFire.m_icon = itemDrop.m_itemData.GetIcon();
        // A single pair, so fire is the only type changed. VeryResistant is the game's
        // quarter-damage tier: a 40-point fire hit lands as 10.
        seFire.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Fire, m_modifier = HitData.DamageModifier.VeryResistant, } };

        // Tied to equipping the ring, not to merely carrying it.
        itemDrop.m_itemData.m_shared.m_equipStatusEffect = seFire;
    }
    private static void FrostResistRing()
    {
        Item ring = new(Jewelcrafting.API.CreateRingFromTemplate("Cyan", Color.cyan));

        ItemDrop itemDrop = ring.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_ring_frostresistring";
        itemDrop.m_itemData.m_shared.m_description = "$jc_ring_frostresistring_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        ring.Crafting.Add(API.GetGemcuttersTable().name, 3);
        ring.MaximumRequiredStationLevel = 3;
        ring.RequiredItems.Add("Perfect_Blue_Socket", 5);
        ring.RequiredItems.Add("Chain", 2);
        ring.RequiredItems.Add("FreezeGland", 16);
        ring.Configurable = Configurability.Recipe;

        var seFrost = ScriptableObject.CreateInstance<SE_Stats>();
        seFrost.name = "bmp_frostresist_ring";
        seFrost.m_name = itemDrop.m_itemData.m_shared.m_name;
        seFrost.m_icon = itemDrop.m_itemData.GetIcon();
        // Same build as the fire ring, with Frost as the only modified type.
        seFrost.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Frost, m_modifier = HitData.DamageModifier.VeryResistant, } };

        itemDrop.m_itemData.m_shared.m_equipStatusEffect = seFrost;
    }
    private static void PoisonResistRing()
    {
        Item ring = new(Jewelcrafting.API.CreateRingFromTemplate("Green", Color.green));

        ItemDrop itemDrop = ring.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_ring_poisonresistring";
        itemDrop.m_itemData.m_shared.m_description = "$jc_ring_poisonresistring_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        ring.Crafting.Add(API.GetGemcuttersTable().name, 3);
        ring.MaximumRequiredStationLevel = 3;
        ring.RequiredItems.Add("Perfect_Green_Socket", 5);
        ring.RequiredItems.Add("Chain", 2);
        ring.RequiredItems.Add("Guck", 16);
        ring.Configurable = Configurability.Recipe;

        var sePoison = ScriptableObject.CreateInstance<SE_Stats>();
        sePoison.name = "bmp_poisonresist_ring";
        sePoison.m_name = itemDrop.m_itemData.m_shared.m_name;
        sePoison.m_icon = itemDrop.m_itemData.GetIcon();
        // Poison counterpart; the rest matches the fire ring's setup.
        sePoison.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Poison, m_modifier = HitData.DamageModifier.VeryResistant, } };

        itemDrop.m_itemData.m_shared.m_equipStatusEffect = sePoison;
    }
    /// <summary>
    /// Necklace twin of DvergrRing with the same 0.25 regen bonus, but its recipe asks only for
    /// blue sockets and chains.
    /// </summary>
    private static void DvergrNecklace()
    {
        Item necklace = new(Jewelcrafting.API.CreateNecklaceFromTemplate("Blue", Color.blue));

        ItemDrop itemDrop = necklace.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_necklace_dvergrnecklace";
        itemDrop.m_itemData.m_shared.m_description = "$jc_necklace_dvergrnecklace_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;
        itemDrop.m_itemData.m_shared.m_eitrRegenModifier = 0.25f;

        necklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
        necklace.MaximumRequiredStationLevel = 3;
        necklace.RequiredItems.Add("Perfect_Blue_Socket", 5);
        necklace.RequiredItems.Add("Chain", 2);
        necklace.Configurable = Configurability.Recipe | Configurability.Stats;
    }
    /// <summary>
    /// Same recipe and effect as FireResistRing on the necklace template; only the effect's object
    /// name differs.
    /// </summary>
    private static void FireResistNecklace()
    {
        Item necklace = new(Jewelcrafting.API.CreateNecklaceFromTemplate("Red", Color.red));

        ItemDrop itemDrop = necklace.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_necklace_fireresistnecklace";
        itemDrop.m_itemData.m_shared.m_description = "$jc_necklace_fireresistnecklace_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        necklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
        necklace.MaximumRequiredStationLevel = 3;
        necklace.RequiredItems.Add("Perfect_Red_Socket", 5);
        necklace.RequiredItems.Add("Chain", 2);
        necklace.RequiredItems.Add("TrophySurtling", 1);
        necklace.Configurable = Configurability.Recipe;

        var seFire = ScriptableObject.CreateInstance<SE_Stats>();
        // The _necklace suffix keeps this effect's identity apart from the ring's, so wearing both
        // yields two separate status effects rather than one shared ID.
        seFire.name = "bmp_fireresist_necklace";
        seFire.m_name = itemDrop.m_itemData.m_shared.m_name;
        seFire.m_icon = itemDrop.m_itemData.GetIcon();
        seFire.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Fire, m_modifier = HitData.DamageModifier.VeryResistant, } };

        itemDrop.m_itemData.m_shared.m_equipStatusEffect = seFire;
    }
    private static void FrostResistNecklace()
    {
        Item necklace = new(Jewelcrafting.API.CreateNecklaceFromTemplate("Cyan", Color.cyan));

        ItemDrop itemDrop = necklace.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_necklace_frostresistnecklace";
        itemDrop.m_itemData.m_shared.m_description = "$jc_necklace_frostresistnecklace_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        necklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
        necklace.MaximumRequiredStationLevel = 3;
        necklace.RequiredItems.Add("Perfect_Blue_Socket", 5);
        necklace.RequiredItems.Add("Chain", 2);
        necklace.RequiredItems.Add("FreezeGland", 16);
        necklace.Configurable = Configurability.Recipe;

        var seFrost = ScriptableObject.CreateInstance<SE_Stats>();
        seFrost.name = "bmp_frostresist_necklace";
        seFrost.m_name = itemDrop.m_itemData.m_shared.m_name;
        seFrost.m_icon = itemDrop.m_itemData.GetIcon();
        seFrost.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Frost, m_modifier = HitData.DamageModifier.VeryResistant, } };

        itemDrop.m_itemData.m_shared.m_equipStatusEffect = seFrost;
    }
    private static void PoisonResistNecklace()
    {
        Item necklace = new(Jewelcrafting.API.CreateNecklaceFromTemplate("Green", Color.green));

        ItemDrop itemDrop = necklace.Prefab.GetComponent<ItemDrop>();
        itemDrop.m_itemData.m_shared.m_name = "$jc_necklace_poisonresistnecklace";
        itemDrop.m_itemData.m_shared.m_description = "$jc_necklace_poisonresistnecklace_description";
        itemDrop.m_itemData.m_shared.m_maxQuality = 1;

        necklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
        necklace.MaximumRequiredStationLevel = 3;
        necklace.RequiredItems.Add("Perfect_Green_Socket", 5);
        necklace.RequiredItems.Add("Chain", 2);
        necklace.RequiredItems.Add("Guck", 16);
        necklace.Configurable = Configurability.Recipe;

        var sePoison = ScriptableObject.CreateInstance<SE_Stats>();
        sePoison.name = "bmp_poisonresist_necklace";
        sePoison.m_name = itemDrop.m_itemData.m_shared.m_name;
        sePoison.m_icon = itemDrop.m_itemData.GetIcon();
        sePoison.m_mods = new List<HitData.DamageModPair>(1) { new() { m_type = HitData.DamageType.Poison, m_modifier = HitData.DamageModifier.VeryResistant, } };

        itemDrop.m_itemData.m_shared.m_equipStatusEffect = sePoison;
    }

    /// <summary>
    /// Builds the purple ring, which raises the eitr pool through an AddEitr equip effect whose
    /// amount comes from the synced setting.
    /// </summary>
    private static void EitrRing()
    {
        Item eitrRing = new Item(API.CreateRingFromTemplate("Purple", new Color(128f, 0f, 128f)), fixReference: false);
        ItemDrop eitrRingItemDrop = eitrRing.Prefab.GetComponent<ItemDrop>();
        eitrRingItemDrop.m_itemData.m_shared.m_name = "$jc_ring_eitrring";
        eitrRingItemDrop.m_itemData.m_shared.m_description = "$jc_ring_eitrring_description";
        eitrRingItemDrop.m_itemData.m_shared.m_maxQuality = 1;
        // The localized, trimmed display name is passed to config next to the Eitr Bonus key, so
        // where the setting is filed depends on the language active when this runs.
        string key = Localization.instance.Localize("$jc_ring_eitrring").Trim();
        // ShowRangeAsPercent = false makes the configuration manager show the bonus as a plain
        // number such as 46, not as a share of the 0 to 100 range.
        _eitrRingEitr = Plugin._Instance.config(key, "Eitr Bonus", 46f, new ConfigDescription("Eitr ring eitr bonus.", new AcceptableValueRange<float>(0f, 100), new ConfigurationManagerAttributes() { ShowRangeAsPercent = false }), _synchronizedConfig: true);
        eitrRing.Crafting.Add(API.GetGemcuttersTable().name, 3);
        eitrRing.MaximumRequiredStationLevel = 3;
        eitrRing.RequiredItems.Add("Perfect_Purple_Socket", 5);
        eitrRing.RequiredItems.Add("Chain", 2);
        eitrRing.RequiredItems.Add("Eitr", 16);
        // Only the recipe goes through ItemManager's config; the bonus amount is tuned through the
        // separate Eitr Bonus entry instead.
        eitrRing.Configurable = Configurability.Recipe;
        // One AddEitr instance is created for this item type and hung on the shared item data, so
        // every copy of the ring uses this same object.
        AddEitr statusEffect = ScriptableObject.CreateInstance<AddEitr>();
        // Differs from bmp_eitr_necklace so ring and necklace effects keep distinct identities.
        statusEffect.name = "bmp_eitr_ring";
        statusEffect.m_name = eitrRingItemDrop.m_itemData.m_shared.m_name;
        statusEffect.m_icon = eitrRingItemDrop.m_itemData.GetIcon();
        // The handler captures this instance, so a changed or server-pushed value reaches rings
        // already in play without rebuilding the item. The call after it sets the starting value,
        // because the handler fires only on later changes.
        _eitrRingEitr.SettingChanged += delegate 
        {
            statusEffect.SetEitr(_eitrRingEitr.Value);
        };
        statusEffect.SetEitr(_eitrRingEitr.Value);
        // As the equip status effect, it is applied by the game while the ring is worn and removed
        // when it is taken off.
        eitrRingItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
    }

    /// <summary>
    /// Mirrors EitrRing on the necklace template, with its own setting (default 42) and an effect
    /// name that differs from the ring's.
    /// </summary>
    private static void EitrNecklace()
    {
        Item eitrNecklace = new Item(API.CreateNecklaceFromTemplate("Purple", new Color(128f, 0f, 128f)), fixReference: false);
        ItemDrop eitrNecklaceItemDrop = eitrNecklace.Prefab.GetComponent<ItemDrop>();
        eitrNecklaceItemDrop.m_itemData.m_shared.m_name = "$jc_necklace_eitrnecklace";
        eitrNecklaceItemDrop.m_itemData.m_shared.m_description = "$jc_necklace_eitrnecklace_description";
        eitrNecklaceItemDrop.m_itemData.m_shared.m_maxQuality = 1;
        string key = Localization.instance.Localize("$jc_necklace_eitrnecklace").Trim();
        // AcceptableValueRange makes BepInEx clamp entries outside 0 to 100, so a typed 150 is
        // stored as 100 before any handler sees it.
        _eitrNecklaceEitr = Plugin._Instance.config(key, "Eitr Bonus", 42f, new ConfigDescription("Eitr necklace eitr bonus.", new AcceptableValueRange<float>(0f, 100), new ConfigurationManagerAttributes() { ShowRangeAsPercent = false }), _synchronizedConfig: true);
        eitrNecklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
        eitrNecklace.MaximumRequiredStationLevel = 3;
        eitrNecklace.RequiredItems.Add("Perfect_Purple_Socket", 5);
        eitrNecklace.RequiredItems.Add("Chain", 2);
        eitrNecklace.RequiredItems.Add("Eitr", 16);
        eitrNecklace.Configurable = Configurability.Recipe;
        AddEitr statusEffect = ScriptableObject.CreateInstance<AddEitr>();
        // Its own name, matching the pattern of the resist necklaces.
        statusEffect.name = "bmp_eitr_necklace";
        statusEffect.m_name = eitrNecklaceItemDrop.m_itemData.m_shared.m_name;
        statusEffect.m_icon = eitrNecklaceItemDrop.m_itemData.GetIcon();
        // As with the ring, the handler updates the one shared effect, and the direct call below
        // supplies the starting amount.
        _eitrNecklaceEitr.SettingChanged += delegate 
        {
            statusEffect.SetEitr(_eitrNecklaceEitr.Value);
        };
        statusEffect.SetEitr(_eitrNecklaceEitr.Value);
        // Ring and necklace each own an AddEitr instance fed by a separate setting, so their
        // amounts, 46 and 42 by default, change independently.
        eitrNecklaceItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
    }
}
