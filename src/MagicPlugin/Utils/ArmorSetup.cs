/*
 * Registers two crafted armor sets from the mod's asset bundle and gives each set an
 * eitr-regeneration status effect driven by a synced setting. Init builds the Black Forest pieces
 * first, then the Polarwolf pieces. Each builder creates the items and recipes with ItemManager
 * and reads each prefab's shared item data. It then attaches one status effect instance to every
 * piece as its set effect and binds the regen setting through MPPlugin._instance.config.
 * MPPlugin.Awake loads magicBundle and sets _instance before calling Init, and this code needs
 * both.
 */
using BepInEx.Configuration;
using ItemManager;
using MagicPlugin.MagicPlugin.SE;
using UnityEngine;

namespace MagicPlugin.MagicPlugin.Utils
{
    class ArmorSetup
    {

        /// <summary>
        /// Each call binds its own config entry in the "3 - Eitr.Regen" section. The Forest Magic
        /// entry is bound before the Arctic Buff entry because of this call order.
        /// </summary>
        public static void Init()
        {
            BlackForestSetInit();
            PolarwolfSetInit();
        }

        /// <summary>
        /// Builds the four Forge pieces that share the Arctic Buff and binds arcticEitrRegen.
        /// </summary>
        private static void PolarwolfSetInit()
        {
            Item polarWolfHood = new Item(MPPlugin.magicBundle, "BMP_PolarWolfHood");
            // Crafting requires a Forge at level 7. RequiredItems is the cost of the first craft,
            // and RequiredUpgradeItems is the cost of each quality upgrade.
            polarWolfHood.Crafting.Add(CraftingTable.Forge, 7);
            polarWolfHood.RequiredItems.Add("TrophyWolf", 2);
            polarWolfHood.RequiredItems.Add("WolfPelt", 10);
            polarWolfHood.RequiredItems.Add("TrollHide", 6);
            polarWolfHood.RequiredItems.Add("WolfFang", 4);
            polarWolfHood.RequiredUpgradeItems.Add("WolfPelt", 5);
            polarWolfHood.RequiredUpgradeItems.Add("TrollHide", 3);
            polarWolfHood.RequiredUpgradeItems.Add("Silver", 2);
            // Caps the station level that ItemManager asks for on upgrades at 7, so higher quality
            // levels don't demand a forge above level 7.
            polarWolfHood.MaximumRequiredStationLevel = 7;
            // Recipe configurability exposes only the recipe (station and costs) as config
            // entries, not the item's stats.
            polarWolfHood.Configurable = Configurability.Recipe;

            Item polarWolfChest = new Item(MPPlugin.magicBundle, "BMP_PolarWolfChest");
            polarWolfChest.Crafting.Add(CraftingTable.Forge, 7);
            polarWolfChest.RequiredItems.Add("WolfPelt", 10);
            polarWolfChest.RequiredItems.Add("TrollHide", 6);
            polarWolfChest.RequiredItems.Add("WolfHairBundle", 6);
            polarWolfChest.RequiredItems.Add("Silver", 4);
            polarWolfChest.RequiredUpgradeItems.Add("WolfPelt", 5);
            polarWolfChest.RequiredUpgradeItems.Add("TrollHide", 3);
            polarWolfChest.RequiredUpgradeItems.Add("Silver", 2);
            polarWolfChest.MaximumRequiredStationLevel = 7;
            polarWolfChest.Configurable = Configurability.Recipe;

            Item polarWolfLegs = new Item(MPPlugin.magicBundle, "BMP_PolarWolfLegs");
            polarWolfLegs.Crafting.Add(CraftingTable.Forge, 7);
            polarWolfLegs.RequiredItems.Add("WolfPelt", 10);
            polarWolfLegs.RequiredItems.Add("TrollHide", 6);
            polarWolfLegs.RequiredItems.Add("WolfHairBundle", 6);
            polarWolfLegs.RequiredItems.Add("Silver", 6);
            polarWolfLegs.RequiredUpgradeItems.Add("WolfPelt", 5);
            polarWolfLegs.RequiredUpgradeItems.Add("TrollHide", 3);
            polarWolfLegs.RequiredUpgradeItems.Add("Silver", 3);
            polarWolfLegs.MaximumRequiredStationLevel = 7;
            polarWolfLegs.Configurable = Configurability.Recipe;

            Item cultistCape = new Item(MPPlugin.magicBundle, "BMP_CultistCape");
            cultistCape.Crafting.Add(CraftingTable.Forge, 7);
            cultistCape.RequiredItems.Add("TrophyUlv", 2);
            cultistCape.RequiredItems.Add("WolfPelt", 10);
            cultistCape.RequiredItems.Add("WolfHairBundle", 6);
            cultistCape.RequiredItems.Add("Silver", 4);
            cultistCape.RequiredUpgradeItems.Add("WolfPelt", 5);
            cultistCape.RequiredUpgradeItems.Add("WolfHairBundle", 3);
            cultistCape.RequiredUpgradeItems.Add("Silver", 2);
            cultistCape.MaximumRequiredStationLevel = 7;
            cultistCape.Configurable = Configurability.Recipe;

            ItemDrop.ItemData.SharedData polarWolfHoodData = polarWolfHood.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            ItemDrop.ItemData.SharedData polarWolfChestData = polarWolfChest.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            ItemDrop.ItemData.SharedData polarWolfLegData = polarWolfLegs.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            ItemDrop.ItemData.SharedData cultistCapeData = cultistCape.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            // A single SE_ArcticBuff instance is assigned to all four pieces. One SetEitrRegen
            // call therefore changes the buff for the whole set.
            SE_ArcticBuff arcticBuff = ScriptableObject.CreateInstance<SE_ArcticBuff>();
            // Uses the hood's first icon as the buff icon, so the hood prefab needs at least one
            // icon.
            arcticBuff.m_icon = polarWolfHoodData.m_icons[0];
            polarWolfHoodData.m_setStatusEffect = arcticBuff;
            polarWolfChestData.m_setStatusEffect = arcticBuff;
            polarWolfLegData.m_setStatusEffect = arcticBuff;
            cultistCapeData.m_setStatusEffect = arcticBuff;
            // Regen amount is limited to 1–100 and defaults to 25. Binding happens here rather
            // than in Awake, so this entry is null until ArmorSetup.Init runs.
            MPPlugin.arcticEitrRegen = MPPlugin._instance.config(
                "3 - Eitr.Regen",
                "Arctic Buff EitrRegen",
                25f,
                new ConfigDescription(
                    "Polarwolf set Arctic Buff eitr regen.",
                    new AcceptableValueRange<float>(1f, 100f),
                    new MPPlugin.ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
            // Keeps the shared buff in step with live config changes, including file reloads and
            // server-pushed values.
            MPPlugin.arcticEitrRegen.SettingChanged += (_, _) => arcticBuff.SetEitrRegen(MPPlugin.arcticEitrRegen.Value);
            // Applies the current value once, since SettingChanged fires only on later changes.
            arcticBuff.SetEitrRegen(MPPlugin.arcticEitrRegen.Value);
        }

        /// <summary>
        /// Builds the hood and cape that share the Forest Magic effect and binds forestEitrRegen.
        /// It follows the same pattern as PolarwolfSetInit.
        /// </summary>
        private static void BlackForestSetInit()
        {

            Item trollMagicHood = new Item(MPPlugin.magicBundle, "BMP_TrollMagicHood");
            // Needs only a level 1 Forge. No MaximumRequiredStationLevel is set for these pieces,
            // unlike the Polarwolf set.
            trollMagicHood.Crafting.Add(CraftingTable.Forge, 1);
            trollMagicHood.RequiredItems.Add("TrophyFrostTroll", 1);
            trollMagicHood.RequiredItems.Add("TrollHide", 10);
            trollMagicHood.RequiredItems.Add("DeerHide", 10);
            trollMagicHood.RequiredItems.Add("AncientSeed", 2);

            trollMagicHood.RequiredUpgradeItems.Add("TrollHide", 5);
            trollMagicHood.RequiredUpgradeItems.Add("DeerHide", 5);
            trollMagicHood.RequiredUpgradeItems.Add("AncientSeed", 1);


            trollMagicHood.Configurable = Configurability.Recipe;

            Item trollMagicCape = new Item(MPPlugin.magicBundle, "BMP_TrollMagicCape");
            trollMagicCape.Crafting.Add(CraftingTable.Forge, 1);
            trollMagicCape.RequiredItems.Add("TrollHide", 10);
            trollMagicCape.RequiredItems.Add("DeerHide", 10);
            trollMagicCape.RequiredItems.Add("Feathers", 6);
            trollMagicCape.RequiredItems.Add("AncientSeed", 2);

            trollMagicCape.RequiredUpgradeItems.Add("TrollHide", 5);
            trollMagicCape.RequiredUpgradeItems.Add("DeerHide", 5);
            trollMagicCape.RequiredUpgradeItems.Add("AncientSeed", 1);

            trollMagicCape.Configurable = Configurability.Recipe;

            ItemDrop.ItemData.SharedData trollHoodData = trollMagicHood.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            ItemDrop.ItemData.SharedData trollCapeData = trollMagicCape.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
            // One SE_ForestMagic instance is shared by both pieces, with the hood's first icon as
            // its icon.
            SE_ForestMagic forestMagic = ScriptableObject.CreateInstance<SE_ForestMagic>();
            forestMagic.m_icon = trollHoodData.m_icons[0];
            trollHoodData.m_setStatusEffect = forestMagic;
            trollCapeData.m_setStatusEffect = forestMagic;
            MPPlugin.forestEitrRegen = MPPlugin._instance.config(
                "3 - Eitr.Regen",
                "Forest Magic EitrRegen",
                10f,
                new ConfigDescription(
                    "BlackForest Eitr-Set Forest Magic eitr regen.",
                    new AcceptableValueRange<float>(1f, 100f),
                    new MPPlugin.ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
            // The handler follows later edits, and the direct call applies the starting value of
            // 10 or whatever the file holds.
            MPPlugin.forestEitrRegen.SettingChanged += (_, _) => forestMagic.SetEitrRegen(MPPlugin.forestEitrRegen.Value);
            forestMagic.SetEitrRegen(MPPlugin.forestEitrRegen.Value);

        }
    }
}
