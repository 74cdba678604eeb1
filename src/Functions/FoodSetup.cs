/*
 * Defines five cooked-dish recipes from Plugin._magicBundle, each made at cauldron level 1 from
 * four ingredient amounts and left fully configurable.
 */
using ServerSync;

namespace MagicPlugin.Functions
{
	public abstract class FoodSetup
	{
		/// <summary>
		/// Each Item is built and then discarded, so any effect has to come from constructing it; a
		/// second call would construct all five items again.
		/// </summary>
		public static void Init()
		{
			_ = new Item(Plugin._magicBundle, "BMP_MushroomJam")
			{
				Crafting = { { CraftingTable.Cauldron, 1 } },
				RequiredItems = { { "MushroomYellow", 8 }, { "Mushroom", 4 }, { "Blueberries", 4 }, { "Thistle", 2 } },
				Configurable = Configurability.Full,
			};

			_ = new Item(Plugin._magicBundle, "BMP_SautedMeatMushroom")
			{
				Crafting = { { CraftingTable.Cauldron, 1 } },
				RequiredItems = { { "MushroomYellow", 6 },  { "DeerMeat", 3 },   { "Dandelion", 6 }, { "RawMeat", 3 } },
				Configurable = Configurability.Full,
			};

			_ = new Item(Plugin._magicBundle, "BMP_MushroomPie")
			{
				Crafting = { { CraftingTable.Cauldron, 1 } },
				RequiredItems = { { "MushroomYellow", 14 }, { "Mushroom", 10 }, { "Blueberries", 6 }, { "Raspberry", 10 } },
				Configurable = Configurability.Full,
			};

			// The soup and the stew below take the same onion, carrot and yellow mushroom amounts;
			// the only difference is 4 cooked wolf meat here against 8 raw wolf meat in the stew.
			_ = new Item(Plugin._magicBundle, "BMP_MountainSoup")
			{
				Crafting = { { CraftingTable.Cauldron, 1 } },
				RequiredItems = { { "CookedWolfMeat", 4 }, { "Onion", 6 }, { "Carrot", 6 }, { "MushroomYellow", 10 } },
				Configurable = Configurability.Full,
			};

			_ = new Item(Plugin._magicBundle, "BMP_MountainStew")
			{
				Crafting = { { CraftingTable.Cauldron, 1 } },
				RequiredItems = { { "WolfMeat", 8 }, { "Onion", 6 }, { "Carrot", 6 }, { "MushroomYellow", 10 } },
				Configurable = Configurability.Full,
			};
		}
	}
}
