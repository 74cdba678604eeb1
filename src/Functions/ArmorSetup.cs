/*
 * Defines two armor sets and gives each one shared set status effect. The polar wolf set has a
 * hood, chest, legs and cape crafted at forge level 7, and the black forest set has a hood and
 * cape crafted at forge level 1. Init builds the black forest set first, then the polar wolf set.
 * Each set method creates the Item recipes, takes the ItemDrop shared data from every item prefab,
 * creates one status effect and assigns it as every piece's m_setStatusEffect. It then binds a "3-
 * Set Effects" config entry to that effect's eitr regen, applying the value at once and again
 * whenever the setting changes.
 */
using BepInEx.Configuration;
using MagicPlugin.SE;
using UnityEngine;

namespace MagicPlugin.Functions;

public abstract class ArmorSetup
{
    /// <summary>
    /// Static so the SettingChanged lambdas can read the current Value. null! only silences the
    /// nullable check; each field stays unset until its set method has run.
    /// </summary>
    private static ConfigEntry<float> _arcticBuffEitrRegen = null!;
    private static ConfigEntry<float> _forestMagicEitrRegen = null!;

    public static void Init()
    {
        BlackForestSet();
        PolarwolfSet();
    }

    private static void PolarwolfSet()
    {
        // Each polar wolf piece needs forge level 7, and MaximumRequiredStationLevel caps the
        // required station level at 7. Upgrades cost half the crafting materials, for example 12
        // WolfPelt to craft and 6 per upgrade, while the TrophyWolf is paid only at crafting.
        Item polarwolfHood = new(Plugin._magicBundle, "BMP_PolarWolfHood")
        {
            Crafting =
            {
                { CraftingTable.Forge, 7 },
            },
            RequiredItems =
            {
                { "TrophyWolf", 6 },
                { "WolfPelt", 12 },
                { "WolfHairBundle", 10 },
                { "Silver", 8 },
            },
            RequiredUpgradeItems =
            {
                { "WolfPelt", 6 },
                { "WolfHairBundle", 5 },
                { "Silver", 4 },
            },
            MaximumRequiredStationLevel = 7,
            Configurable = Configurability.Recipe,
        };
        // Chest, legs and cape share the same 16 WolfHairBundle, 20 WolfPelt and 14 Silver base
        // with an 8/10/7 upgrade. They differ only in their one-time item: WolfClaw, WolfFang or
        // TrophyUlv.
        Item polarwolfChest = new(Plugin._magicBundle, "BMP_PolarWolfChest")
        {
            Crafting =
            {
                { CraftingTable.Forge, 7 },
            },
            RequiredItems =
            {
                { "WolfClaw", 6 },
                { "WolfHairBundle", 16 },
                { "WolfPelt", 20 },
                { "Silver", 14 },
            },
            RequiredUpgradeItems =
            {
                { "WolfHairBundle", 8 },
                { "WolfPelt", 10 },
                { "Silver", 7 },
            },
            MaximumRequiredStationLevel = 7,
            Configurable = Configurability.Recipe,
        };
        Item polarwolfLegs = new(Plugin._magicBundle, "BMP_PolarWolfLegs")
        {
            Crafting =
            {
                { CraftingTable.Forge, 7 },
            },
            RequiredItems =
            {
                { "WolfFang", 6 },
                { "WolfHairBundle", 16 },
                { "WolfPelt", 20 },
                { "Silver", 14 },
            },
            RequiredUpgradeItems =
            {
                { "WolfHairBundle", 8 },
                { "WolfPelt", 10 },
                { "Silver", 7 },
            },
            MaximumRequiredStationLevel = 7,
            Configurable = Configurability.Recipe,
        };
        Item cultistCape = new(Plugin._magicBundle, "BMP_CultistCape")
        {
            Crafting =
            {
                { CraftingTable.Forge, 7 },
            },
            RequiredItems =
            {
                { "TrophyUlv", 6 },
                { "WolfHairBundle", 16 },
                { "WolfPelt", 20 },
                { "Silver", 14 },
            },
            RequiredUpgradeItems =
            {
                { "WolfHairBundle", 8 },
                { "WolfPelt", 10 },
                { "Silver", 7 },
            },
            MaximumRequiredStationLevel = 7,
            Configurable = Configurability.Recipe,
        };
        // Each prefab must carry an ItemDrop component or these lines throw. The set effect is
        // written into m_shared, the item's shared data, rather than into a single item instance.
        ItemDrop.ItemData.SharedData polarHood = polarwolfHood.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        ItemDrop.ItemData.SharedData polarChest = polarwolfChest.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        ItemDrop.ItemData.SharedData polarLegs = polarwolfLegs.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        ItemDrop.ItemData.SharedData ulvCape = cultistCape.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        
        // One instance serves all four pieces, so a config change reaches every piece at once. The
        // icon comes from the hood's first icon, so the hood needs at least one.
        SE_ArcticBuff arcticBuff = ScriptableObject.CreateInstance<SE_ArcticBuff>();
        arcticBuff.m_icon = polarHood.m_icons[0];
        
        polarHood.m_setStatusEffect = arcticBuff;
        polarChest.m_setStatusEffect = arcticBuff;
        polarLegs.m_setStatusEffect = arcticBuff;
        ulvCape.m_setStatusEffect = arcticBuff;

        // Range 1 to 100, default 25. The handler only covers later edits, so the direct call
        // right after it applies the value read at startup; without that call the configured value
        // would not reach the effect until the setting is edited.
        _arcticBuffEitrRegen = Plugin._Instance.config("3- Set Effects", "Polarwolf Set Eitr Regen", 25f, new ConfigDescription("Polarwolf set Arctic Buff set effect eitr regen amount.", new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        _arcticBuffEitrRegen.SettingChanged += (_, _) => arcticBuff.SetEitrRegen(_arcticBuffEitrRegen.Value);
        arcticBuff.SetEitrRegen(_arcticBuffEitrRegen.Value);
    }

    private static void BlackForestSet()
    {
        // Black forest pieces need forge level 1 and set no station cap. Upgrades again cost half,
        // for example 10 TrollHide to craft and 5 per upgrade, and the frost troll trophy or the
        // feathers are paid only at crafting.
        Item hood = new(Plugin._magicBundle, "BMP_TrollMagicHood")
        {
            Crafting =
            {
                { CraftingTable.Forge, 1 },
            },
            RequiredItems =
            {
                { "TrophyFrostTroll", 1 },
                { "TrollHide", 10 },
                { "DeerHide", 16 },
                { "AncientSeed", 6 },
            },
            RequiredUpgradeItems =
            {
                { "TrollHide", 5 },
                { "DeerHide", 8 },
                { "AncientSeed", 3 },
            },
            Configurable = Configurability.Recipe,
        };
        Item cape = new(Plugin._magicBundle, "BMP_TrollMagicCape")
        {
            Crafting =
            {
                { CraftingTable.Forge, 1 },
            },
            RequiredItems =
            {
                { "Feathers", 16 },
                { "TrollHide", 10 },
                { "DeerHide", 16 },
                { "AncientSeed", 6 },
            },
            RequiredUpgradeItems =
            {
                { "TrollHide", 5 },
                { "DeerHide", 8 },
                { "AncientSeed", 3 },
            },
            Configurable = Configurability.Recipe,
        };
        ItemDrop.ItemData.SharedData hoodSharedData = hood.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        ItemDrop.ItemData.SharedData capeSharedData = cape.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        
        // Same pattern as the polar set: one effect instance for both pieces, with its icon taken
        // from the hood's first icon.
        SE_ForestMagic forestMagic = ScriptableObject.CreateInstance<SE_ForestMagic>();
        forestMagic.m_icon = hoodSharedData.m_icons[0];
        
        hoodSharedData.m_setStatusEffect = forestMagic;
        capeSharedData.m_setStatusEffect = forestMagic;

        // Default 10, range 1 to 100, in the same config section as the polar set's entry. The
        // value is applied now and again on every later change.
        _forestMagicEitrRegen = Plugin._Instance.config("3- Set Effects", "BlackForest Set Eitr Regen", 10f, new ConfigDescription("BlackForest Eitr-Set's Forest Magic buff eitr regen amount.", new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        _forestMagicEitrRegen.SettingChanged += (_, _) => forestMagic.SetEitrRegen(_forestMagicEitrRegen.Value);
        forestMagic.SetEitrRegen(_forestMagicEitrRegen.Value);
    }
}
