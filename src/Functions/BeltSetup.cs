/*
 * Defines six belts with crafting and upgrade recipes, and gives five of them an equip status
 * effect whose strength comes from a config entry. Init calls one method per belt. Each of those
 * five methods builds the Item and uses MagicHelper.GetLocalizedName's result as the config section. It
 * then creates the status effect with the belt's first icon, wires the entry's SettingChanged to
 * the effect's setter, applies the current value once, and assigns the effect as
 * m_equipStatusEffect. The LightBelt method only builds a recipe.
 */
using BepInEx.Configuration;
using MagicPlugin.SE;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions;

public static class BeltSetup
{
    /// <summary>
    /// The public entries can be read from other code for their current value; only the dvergr
    /// entry is private. Each stays null until Init has run the matching belt method.
    /// </summary>
    public static ConfigEntry<float> _eitrBeltEitrBonus = null!;
    public static ConfigEntry<float> _elementalistBeltBonus = null!;
    public static ConfigEntry<float> _necromancerBeltBonus = null!;
    private static ConfigEntry<float> _dvergrBeltBonus = null!;
    public static ConfigEntry<float> _hogwartsBeltBonus = null!;

    public static void Init()
    {
        // The calls don't depend on each other. LightBelt creates no config entry or status
        // effect.
        DvergrBelt();
        EitrBelt();
        ElementalistBelt();
        HogwartsBelt();
        LightBelt();
        NecromancerBelt();
    }

    private static void DvergrBelt()
    {
        // Crafted at ArtisanTable level 1. Upgrades halve BlackMetal and YggdrasilWood (12 to 6,
        // 18 to 9) and drop Thunderstone and Amber. They also add Mandible and Iron, which
        // crafting does not need.
        Item dvergrBelt = new(Plugin._magicBundle, "BMP_DvergrBelt")
        {
            Crafting =
            {
                { CraftingTable.ArtisanTable, 1 },
            },
            RequiredItems =
            {
                { "Thunderstone", 6 },
                { "Amber", 10 },
                { "BlackMetal", 12 },
                { "YggdrasilWood", 18 },
            },
            RequiredUpgradeItems =
            {
                { "Mandible", 5 },
                { "BlackMetal", 6 },
                { "YggdrasilWood", 9 },
                { "Iron", 12 },
            },
            Configurable = Configurability.Recipe,
        };

        // The config section is whatever MagicHelper.GetLocalizedName returns for this belt, so each belt's
        // entries sit under their own heading.
        string itemLocalName = MagicHelper.GetLocalizedName(dvergrBelt);

        // The default of 100 sits at the top of its 1 to 100 range.
        _dvergrBeltBonus = Plugin._Instance.config(itemLocalName, "Eitr Regen", 100f, new ConfigDescription("Dvergr belts eitr regen bonus.", new AcceptableValueRange<float>(1f, 100f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

        // The effect gets its icon and value before it is attached as m_equipStatusEffect in the
        // last step. Its icon is the belt's first icon, so the prefab needs at least one.
        SE_Dvergr statusEffect = ScriptableObject.CreateInstance<SE_Dvergr>();
        ItemDrop.ItemData.SharedData itemDropSharedData = dvergrBelt.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        statusEffect.m_icon = itemDropSharedData.m_icons[0];
        // The handler covers later edits and the direct call applies the startup value. Both go
        // through the same setter, so the effect holds the entry's current value.
        _dvergrBeltBonus.SettingChanged += (_, _) => statusEffect.SetEitrRegen(_dvergrBeltBonus.Value);
        statusEffect.SetEitrRegen(_dvergrBeltBonus.Value);
        itemDropSharedData.m_equipStatusEffect = statusEffect;
    }
    
    private static void EitrBelt()
    {
        Item eitrBelt = new(Plugin._magicBundle, "BMP_EitrBelt")
        {
            Crafting =
            {
                { CraftingTable.ArtisanTable, 1 },
            },
            RequiredItems =
            {
                { "Thunderstone", 6 },
                { "AmberPearl", 10 },
                { "BlackMetal", 12 },
                { "Eitr", 18 },
            },
            RequiredUpgradeItems =
            {
                { "Softtissue", 5 },
                { "BlackMetal", 6 },
                { "YggdrasilWood", 9 },
                { "Iron", 12 },
            },
            Configurable = Configurability.Recipe,
        };

        string itemLocalName = MagicHelper.GetLocalizedName(eitrBelt);

        // Range 1 to 200, default 160. Unlike the dvergr entry, no ConfigurationManagerAttributes
        // are passed.
        _eitrBeltEitrBonus = Plugin._Instance.config(itemLocalName, "Eitr Bonus", 160f, new ConfigDescription("Eitr belts eitr bonus.", new AcceptableValueRange<float>(1f, 200f)));

        SE_EitrBelt statusEffect = ScriptableObject.CreateInstance<SE_EitrBelt>();
        ItemDrop.ItemData.SharedData itemDropSharedData = eitrBelt.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        statusEffect.m_icon = itemDropSharedData.m_icons[0];
        _eitrBeltEitrBonus.SettingChanged += (_, _) => statusEffect.SetEitr(_eitrBeltEitrBonus.Value);
        statusEffect.SetEitr(_eitrBeltEitrBonus.Value);
        itemDropSharedData.m_equipStatusEffect = statusEffect;
    }

    private static void ElementalistBelt()
    {
        // Its own items are Ruby and ElderBark for crafting and FreezeGland for upgrades. The rest
        // follows the other artisan belts: BlackMetal 12 to craft and 6 per upgrade, with 9
        // YggdrasilWood and 12 Iron added on upgrade.
        Item elementalistBelt = new(Plugin._magicBundle, "BMP_ElementalistBelt")
        {
            Crafting =
            {
                { CraftingTable.ArtisanTable, 1 },
            },
            RequiredItems =
            {
                { "Thunderstone", 6 },
                { "Ruby", 10 },
                { "BlackMetal", 12 },
                { "ElderBark", 18 },
            },
            RequiredUpgradeItems =
            {
                { "FreezeGland", 5 },
                { "BlackMetal", 6 },
                { "YggdrasilWood", 9 },
                { "Iron", 12 },
            },
            Configurable = Configurability.Recipe,
        };

        string itemLocalName = MagicHelper.GetLocalizedName(elementalistBelt);

        // Default 30 within 1 to 50, handed to SetElementalMagic now and on each change.
        _elementalistBeltBonus = Plugin._Instance.config(itemLocalName, "ElementalMagic Bonus", 30f, new ConfigDescription("Elementalist belts elemental magic bonus.", new AcceptableValueRange<float>(1f, 50f)));

        SE_Elementalist statusEffect = ScriptableObject.CreateInstance<SE_Elementalist>();
        ItemDrop.ItemData.SharedData itemDropSharedData = elementalistBelt.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        statusEffect.m_icon = itemDropSharedData.m_icons[0];
        _elementalistBeltBonus.SettingChanged += (_, _) => statusEffect.SetElementalMagic(_elementalistBeltBonus.Value);
        statusEffect.SetElementalMagic(_elementalistBeltBonus.Value);
        itemDropSharedData.m_equipStatusEffect = statusEffect;
    }

    private static void HogwartsBelt()
    {
        // Same crafting list as the eitr belt except Ruby in place of AmberPearl, and the
        // identical Softtissue upgrade list.
        Item hogwartsBelt = new(Plugin._magicBundle, "BMP_HogwartsBelt")
        {
            Crafting =
            {
                { CraftingTable.ArtisanTable, 1 },
            },
            RequiredItems =
            {
                { "Thunderstone", 6 },
                { "Ruby", 10 },
                { "BlackMetal", 12 },
                { "Eitr", 18 },
            },
            RequiredUpgradeItems =
            {
                { "Softtissue", 5 },
                { "BlackMetal", 6 },
                { "YggdrasilWood", 9 },
                { "Iron", 12 },
            },
            Configurable = Configurability.Recipe,
        };

        string itemLocalName = MagicHelper.GetLocalizedName(hogwartsBelt);

        // This entry is a multiplier, not a flat bonus: default 3 within 1 to 5, handed to
        // SetDamageMultiplier.
        _hogwartsBeltBonus = Plugin._Instance.config(itemLocalName, "Multiplier", 3f, new ConfigDescription("Elemental damages multiplier.\n(ie. Fire, Frost, Poison, Lightning, Spirit)", new AcceptableValueRange<float>(1f, 5f)));

        SE_Hogwarts statusEffect = ScriptableObject.CreateInstance<SE_Hogwarts>();
        ItemDrop.ItemData.SharedData itemDropSharedData = hogwartsBelt.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        statusEffect.m_icon = itemDropSharedData.m_icons[0];
        _hogwartsBeltBonus.SettingChanged += (_, _) => statusEffect.SetDamageMultiplier(_hogwartsBeltBonus.Value);
        statusEffect.SetDamageMultiplier(_hogwartsBeltBonus.Value);
        itemDropSharedData.m_equipStatusEffect = statusEffect;
    }

    private static void LightBelt()
    {
        // The only belt made at the Forge and the only one given just a recipe, with no config
        // entry or status effect attached here. Upgrades halve each material it shares with
        // crafting, for example Resin 28 to 14 and Bronze 22 to 11, and add 11 FineWood.
        Item lightBelt = new(Plugin._magicBundle, "BMP_LightBelt")
        {
            Crafting =
            {
                { CraftingTable.Forge, 1 },
            },
            RequiredItems =
            {
                { "SurtlingCore", 4 },
                { "GreydwarfEye", 20 },
                { "Bronze", 22 },
                { "Resin", 28 },
            },
            RequiredUpgradeItems =
            {
                { "GreydwarfEye", 10 },
                { "Bronze", 11 },
                { "FineWood", 11 },
                { "Resin", 14 },
            },
            Configurable = Configurability.Recipe,
        };
    }

    private static void NecromancerBelt()
    {
        // Crafted from YmirRemains and Eitr instead of Thunderstone. Upgrades use the same
        // Softtissue, BlackMetal, YggdrasilWood and Iron list as the eitr belt.
        Item necromancerBelt = new(Plugin._magicBundle, "BMP_NecromancerBelt")
        {
            Crafting =
            {
                { CraftingTable.ArtisanTable, 1 },
            },
            RequiredItems =
            {
                { "YmirRemains", 6 },
                { "Eitr", 10 },
                { "BlackMetal", 12 },
                { "YggdrasilWood", 18 },
            },
            RequiredUpgradeItems =
            {
                { "Softtissue", 5 },
                { "BlackMetal", 6 },
                { "YggdrasilWood", 9 },
                { "Iron", 12 },
            },
            Configurable = Configurability.Recipe,
        };

        string itemLocalName = MagicHelper.GetLocalizedName(necromancerBelt);

        // Default 30 within 1 to 50, handed to SetBloodMagic now and again whenever the setting
        // changes.
        _necromancerBeltBonus = Plugin._Instance.config(itemLocalName, "BloodMagic Bonus", 30f, new ConfigDescription("Necromancer belts blood magic bonus.", new AcceptableValueRange<float>(1f, 50f)));

        SE_Necromancer statusEffect = ScriptableObject.CreateInstance<SE_Necromancer>();
        ItemDrop.ItemData.SharedData itemDropSharedData = necromancerBelt.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        statusEffect.m_icon = itemDropSharedData.m_icons[0];
        _necromancerBeltBonus.SettingChanged += (_, _) => statusEffect.SetBloodMagic(_necromancerBeltBonus.Value);
        statusEffect.SetBloodMagic(_necromancerBeltBonus.Value);
        itemDropSharedData.m_equipStatusEffect = statusEffect;
    }
}
