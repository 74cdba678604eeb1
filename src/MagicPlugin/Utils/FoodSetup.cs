/*
 * Registers five Cauldron foods from the mod's asset bundle, each with a fixed ingredient list.
 * Full configurability lets users change both the recipes and the item stats through ItemManager's
 * generated config. Nothing is returned or stored; ItemManager keeps the registered items.
 */
using ItemManager;
using UnityEngine;

namespace MagicPlugin.MagicPlugin.Utils
{
    class FoodSetup
    {

        public static void Init()
        {
            // Each dish needs a level 1 Cauldron. The amounts are per single craft, e.g. 8 yellow
            // mushrooms, 4 mushrooms, 4 blueberries and 2 thistle for one jam.
            Item mushroomjam = new Item(MPPlugin.magicBundle, "BMP_MushroomJam");
            mushroomjam.Crafting.Add(CraftingTable.Cauldron, 1);
            mushroomjam.RequiredItems.Add("MushroomYellow", 8);
            mushroomjam.RequiredItems.Add("Mushroom", 4);
            mushroomjam.RequiredItems.Add("Blueberries", 4);
            mushroomjam.RequiredItems.Add("Thistle", 2);
            // Full, rather than Recipe as the armor uses, so food values such as health and
            // stamina can also be overridden in config.
            mushroomjam.Configurable = Configurability.Full;

            Item AltMeat = new Item(MPPlugin.magicBundle, "BMP_SautedMeatMushroom");
            AltMeat.Crafting.Add(CraftingTable.Cauldron, 1);
            AltMeat.RequiredItems.Add("MushroomYellow", 6);
            AltMeat.RequiredItems.Add("DeerMeat", 3);
            AltMeat.RequiredItems.Add("Dandelion", 2);
            AltMeat.RequiredItems.Add("RawMeat", 3);
            AltMeat.Configurable = Configurability.Full;

            Item AltBerryPie = new Item(MPPlugin.magicBundle, "BMP_MushroomPie");
            AltBerryPie.Crafting.Add(CraftingTable.Cauldron, 1);
            AltBerryPie.RequiredItems.Add("MushroomYellow", 14);
            AltBerryPie.RequiredItems.Add("Mushroom", 10);
            AltBerryPie.RequiredItems.Add("Blueberries", 6);
            AltBerryPie.RequiredItems.Add("Raspberry", 10);
            AltBerryPie.Configurable = Configurability.Full;

            Item AltWolfBisquet = new Item(MPPlugin.magicBundle, "BMP_MountainSoup");
            AltWolfBisquet.Crafting.Add(CraftingTable.Cauldron, 1);
            AltWolfBisquet.RequiredItems.Add("CookedWolfMeat", 4);
            AltWolfBisquet.RequiredItems.Add("Onion", 6);
            AltWolfBisquet.RequiredItems.Add("Carrot", 4);
            AltWolfBisquet.RequiredItems.Add("MushroomYellow", 12);
            AltWolfBisquet.Configurable = Configurability.Full;

            Item AltWolfmeat = new Item(MPPlugin.magicBundle, "BMP_MountainStew");
            AltWolfmeat.Crafting.Add(CraftingTable.Cauldron, 1);
            AltWolfmeat.RequiredItems.Add("WolfMeat", 8);
            AltWolfmeat.RequiredItems.Add("Onion", 6);
            AltWolfmeat.RequiredItems.Add("Carrot", 6);
            AltWolfmeat.RequiredItems.Add("MushroomYellow", 10);
            AltWolfmeat.Configurable = Configurability.Full;
        }
    }
}
