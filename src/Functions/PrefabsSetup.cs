/*
 * Registers the plugin's craftable items from one asset bundle, together with their recipes and
 * the extra projectile, spawn and effect prefabs they use, and routes the sound of selected
 * prefabs into the game's audio mixer. Init loads the bundle into _magicBundle first because every
 * later step reads from it. SetIcons fills the public sprite fields, each item method builds one
 * or more Items with a crafting station, a craft cost and an upgrade cost, and Effects registers
 * the loose effect prefabs last. While they run, the item methods and Effects add prefabs that
 * carry sound to _forSFX or _forLargeSFX. AudioPatch takes an AudioMan and points every
 * AudioSource in those two lists at the mixer group named SFX or SFX_LARGE, so it only finds
 * sources once Init has filled the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using ItemManager;
using MagicPlugin.SE;
using UnityEngine;

namespace MagicPlugin.Functions;

public static partial class PrefabsSetup
{
	/// <summary>
	/// Prefabs whose AudioSources AudioPatch sends to the "SFX" mixer group; Effects fills it
	/// during Init, and Init clears it first so a repeated Init does not hold the same prefab
	/// twice.
	/// </summary>
	private static List<GameObject> _forSFX = new();
	/// <summary>
	/// Prefabs whose AudioSources AudioPatch sends to the "SFX_LARGE" mixer group; the item methods
	/// for the Eikthyr staff, the flame and lightning wands and the flame scepter add to it, and so
	/// does Effects.
	/// </summary>
	private static List<GameObject> _forLargeSFX = new();
	
	/// <summary>
	/// The bundle every Item, sprite and prefab here is loaded from; null! only silences the
	/// nullable warning, so any member that reads it before Init assigns it gets a null reference.
	/// </summary>
	public static AssetBundle _magicBundle = null!;
	/// <summary>
	/// These sprite fields stay unassigned until SetIcons runs inside Init; Unity's LoadAsset
	/// returns null for a name it cannot find, so a misspelled asset name leaves its field null
	/// rather than throwing.
	/// </summary>
	public static Sprite _skullTotemIcon = null!;
	public static Sprite _neckTotemIcon = null!;
	public static Sprite _wolfTotemIcon = null!;
	public static Sprite _crystalTotemIcon = null!;
	public static Sprite _modersIcon = null!;
	public static Sprite _yagluthsIcon = null!;
	public static Sprite _asksvinTotemIcon = null!;
	public static Sprite _charredTotemIcon = null!;
	public static Sprite _drakeTotemIcon = null!;
	public static Sprite _seekerTotemIcon = null!;
	public static Sprite _valkyrieTotemIcon = null!;
	public static Sprite _bjornTotemIcon = null!;
	public static Sprite _vileTotemIcon = null!;
	
	/// <summary>
	/// Entry point for the whole setup; each item method reads _magicBundle and may add to the
	/// audio lists, so the steps that come before them here must keep their place.
	/// </summary>
	public static void Init()
	{
		// Must come before every other step, since SetIcons, all the item methods and Effects pass
		// _magicBundle to their Item and RegisterPrefab calls.
		_magicBundle = PrefabManager.RegisterAssetBundle("magicbundle", "assets");
		// Clearing happens before the item methods run because some of them add to _forLargeSFX;
		// moving these two lines below them would throw those entries away and leave those sounds
		// unrouted.
		_forSFX.Clear();
		_forLargeSFX.Clear();
		SetIcons();
		Armors();
		AdvanceBook();
		BeginnersBook();
		DvergrBelt();
		EitrBelt();
		ElementalistBelt();
		HogwartsBelt();
		LightBelt();
		NecromancerBelt();
		CrystalTotem();
		EikthyrStaff();
		LightningStaff();
		Foods();
		ArcticStaff();
		HealStaff();
		ModersHeritage();
		NeckTotem();
		PoisonStaff();
		FierySlime();
		FrostySlime();
		LightningSlime();
		ToxicSlime();
		SurtlingStaff();
		FlameWand();
		IceWand();
		LightningWand();
		PoisonWand();
		WolfTotem();
		YagluthsHeritage();
		SkullTotem();
		FlameScepter();
		IceScepter();
		LightningScepter();
		FlameStaff();
		ThunderStaff();
		DruidsTome();
		DvergrEarring();
		FireResistEarring();
		FrostResistEarring();
		PoisonResistEarring();
		EitrEarring();
		BlazeArms();
		FrostArm();
		VenomArm();
		AskvinTotem();
		CharredTotem();
		DrakeTotem();
		SeekerBruteTotem();
		ValkyrieTotem();
		BeginnerStaff();
		BjornTotem();
		VileTotem();

		// Runs after all items, so when Init returns both audio lists hold every prefab this setup
		// assigns to a mixer group.
		Effects();
	}

	/// <summary>
	/// Loads one sprite per public icon field from the bundle; it must run after _magicBundle is
	/// set, which Init ensures by calling it right after the Clear calls.
	/// </summary>
	private static void SetIcons()
	{
		_neckTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_NeckTotem");
		_wolfTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_WolfTotem");
		_crystalTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_CrystalTotem");
		_skullTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_SkullTotem");
		_modersIcon = _magicBundle.LoadAsset<Sprite>("BMP_ModersInheritence");
		_yagluthsIcon = _magicBundle.LoadAsset<Sprite>("BMP_YagluthsInheritence");
		_asksvinTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_AskvinTotem");
		_charredTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_CharredTotem");
		_drakeTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_DrakeTotem");
		_seekerTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_SeekerBruteTotem");
		_valkyrieTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_ValkyrieTotem");
		_bjornTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_BjornTotem");
		_vileTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_VileTotem");
	}

	/// <summary>
	/// Each item method follows the same shape: build an Item from the bundle by prefab name, pick
	/// a crafting station with level 1, list the craft cost, list the upgrade cost, then choose
	/// which parts are configurable. Here the upgrade cost is half the craft cost for the shared
	/// materials: Resin 4 becomes 2 and Wood 12 becomes 6, while BoneFragments is needed only to
	/// craft.
	/// </summary>
	private static void BeginnerStaff()
	{
		Item item = new(_magicBundle, "BMP_BeginnerStaff"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("BoneFragments", 2);
		item.RequiredItems.Add("Resin", 4);
		item.RequiredItems.Add("Wood", 12);
		
		item.RequiredUpgradeItems.Add("Resin", 2);
		item.RequiredUpgradeItems.Add("Wood", 6);

		// The two flags are combined with a bitwise OR, so both the recipe and the stats of this
		// item are configurable; items that set Configurability.Recipe alone leave their stats out
		// of the configuration.
		item.Configurable = Configurability.Recipe | Configurability.Stats;
	}
	
	/// <summary>
	/// The three arm items share the same MageTable recipe shape and differ in their first
	/// ingredient and the projectile they register. Upgrades halve the shared costs:
	/// CelestialFeather 3 to 1 with integer-style rounding down, FlametalNew 4 to 2 and Blackwood
	/// 10 to 5.
	/// </summary>
	private static void BlazeArms()
	{
		Item item = new(_magicBundle, "BMP_BlazeArm"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("BlackCore", 1);
		item.RequiredItems.Add("CelestialFeather", 3);
		item.RequiredItems.Add("FlametalNew", 4);
		item.RequiredItems.Add("Blackwood", 10);
		
		item.RequiredUpgradeItems.Add("CelestialFeather", 1);
		item.RequiredUpgradeItems.Add("FlametalNew", 2);
		item.RequiredUpgradeItems.Add("Blackwood", 5);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		// The item prefab is handed to SwapShader.Swap after the Item is built, because
		// item.Prefab is only available from the constructed Item.
		SwapShader.Swap(item.Prefab);
		// The projectile prefab is registered by name only, and the returned GameObject is not
		// kept, so it joins neither audio list and AudioPatch never changes its sound routing.
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_blazearm_projectile");
	}
	
	/// <summary>
	/// Same recipe and setup as BlazeArms, with DragonTear as the single unique ingredient and its
	/// own projectile prefab.
	/// </summary>
	private static void FrostArm()
	{
		Item item = new(_magicBundle, "BMP_FrostArm"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("DragonTear", 1);
		item.RequiredItems.Add("CelestialFeather", 3);
		item.RequiredItems.Add("FlametalNew", 4);
		item.RequiredItems.Add("Blackwood", 10);
		
		item.RequiredUpgradeItems.Add("CelestialFeather", 1);
		item.RequiredUpgradeItems.Add("FlametalNew", 2);
		item.RequiredUpgradeItems.Add("Blackwood", 5);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_frostarm_projectile");
	}
	
	/// <summary>
	/// Same recipe and setup as BlazeArms, with TrophySeekerQueen as the unique ingredient and its
	/// own projectile prefab.
	/// </summary>
	private static void VenomArm()
	{
		Item item = new(_magicBundle, "BMP_VenomArm"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophySeekerQueen", 1);
		item.RequiredItems.Add("CelestialFeather", 3);
		item.RequiredItems.Add("FlametalNew", 4);
		item.RequiredItems.Add("Blackwood", 10);
		
		item.RequiredUpgradeItems.Add("CelestialFeather", 1);
		item.RequiredUpgradeItems.Add("FlametalNew", 2);
		item.RequiredUpgradeItems.Add("Blackwood", 5);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_venomarm_projectile");
	}

	/// <summary>
	/// The totem items register an extra prefab whose name ends in _Spawn next to the item. The
	/// upgrade drops the trophy and halves the other costs: SurtlingCore 5 becomes 1, BjornPaw 6
	/// becomes 3 and AncientSeed 2 becomes 1.
	/// </summary>
	private static void BjornTotem()
	{
		Item item = new(_magicBundle, "BMP_BjornTotem"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("TrophyBjorn", 1);
		item.RequiredItems.Add("SurtlingCore", 5);
		item.RequiredItems.Add("BjornPaw", 6);
		item.RequiredItems.Add("AncientSeed", 2);
		
		item.RequiredUpgradeItems.Add("SurtlingCore", 1);
		item.RequiredUpgradeItems.Add("BjornPaw", 3);
		item.RequiredUpgradeItems.Add("AncientSeed", 1);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_BjornTotem_Spawn");
	}

	/// <summary>
	/// Same shape as BjornTotem: the trophy is needed only to craft, and the other three costs are
	/// halved with rounding up where the count is odd, BlackMetal 15 giving 8.
	/// </summary>
	private static void VileTotem()
	{
		Item item = new(_magicBundle, "BMP_VileTotem"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("TrophyBjornUndead", 1);
		item.RequiredItems.Add("BlackMetal", 15);
		item.RequiredItems.Add("UndeadBjornRibcage", 6);
		item.RequiredItems.Add("GoblinTotem", 2);
		
		item.RequiredUpgradeItems.Add("BlackMetal", 8);
		item.RequiredUpgradeItems.Add("UndeadBjornRibcage", 3);
		item.RequiredUpgradeItems.Add("GoblinTotem", 1);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_VileTotem_Spawn");
	}
	
	/// <summary>
	/// From here the MageTable totems ask for 32 Eitr to craft and 16 to upgrade, and the trophy
	/// appears only in the craft cost.
	/// </summary>
	private static void AskvinTotem()
	{
		Item item = new(_magicBundle, "BMP_AskvinTotem");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophyAsksvin", 1);
		item.RequiredItems.Add("AskHide", 8);
		item.RequiredItems.Add("FlametalNew", 6);
		item.RequiredItems.Add("Eitr", 32);
		
		item.RequiredUpgradeItems.Add("AskHide", 4);
		item.RequiredUpgradeItems.Add("FlametalNew", 3);
		item.RequiredUpgradeItems.Add("Eitr", 16);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_AskvinTotem_Spawn");
	}
	
	/// <summary>
	/// Same pattern as AskvinTotem: CharredBone 8 and FlametalNew 6 to craft, halved to 4 and 3 to
	/// upgrade.
	/// </summary>
	private static void CharredTotem()
	{
		Item item = new(_magicBundle, "BMP_CharredTotem");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophyCharredMelee", 1);
		item.RequiredItems.Add("FlametalNew", 6);
		item.RequiredItems.Add("CharredBone", 8);
		item.RequiredItems.Add("Eitr", 32);
		
		item.RequiredUpgradeItems.Add("FlametalNew", 3);
		item.RequiredUpgradeItems.Add("CharredBone", 4);
		item.RequiredUpgradeItems.Add("Eitr", 16);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_CharredTotem_Spawn");
	}

	/// <summary>
	/// Built at the Workbench, unlike the MageTable totems around it, with Silver 32 to craft and
	/// 16 to upgrade.
	/// </summary>
	private static void DrakeTotem()
	{
		Item item = new(_magicBundle, "BMP_DrakeTotem");
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("TrophyHatchling", 1);
		item.RequiredItems.Add("FreezeGland", 8);
		item.RequiredItems.Add("Silver", 32);
		item.RequiredItems.Add("AncientSeed", 6);
		
		item.RequiredUpgradeItems.Add("FreezeGland", 4);
		item.RequiredUpgradeItems.Add("Silver", 16);
		item.RequiredUpgradeItems.Add("AncientSeed", 3);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_DrakeTotem_Spawn");
	}
	
	/// <summary>
	/// Mandible 6, BlackMetal 8 and Eitr 32 to craft, halved to 3, 4 and 16 for each upgrade.
	/// </summary>
	private static void SeekerBruteTotem()
	{
		Item item = new(_magicBundle, "BMP_SeekerBruteTotem");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophySeekerBrute", 1);
		item.RequiredItems.Add("Mandible", 6);
		item.RequiredItems.Add("BlackMetal", 8);
		item.RequiredItems.Add("Eitr", 32);
		
		item.RequiredUpgradeItems.Add("Mandible", 3);
		item.RequiredUpgradeItems.Add("BlackMetal", 4);
		item.RequiredUpgradeItems.Add("Eitr", 16);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_SeekerBruteTotem_Spawn");
	}
	
	/// <summary>
	/// CelestialFeather 6, FlametalNew 8 and Eitr 32 to craft, halved to 3, 4 and 16 for each
	/// upgrade.
	/// </summary>
	private static void ValkyrieTotem()
	{
		Item item = new(_magicBundle, "BMP_ValkyrieTotem");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophyFallenValkyrie", 1);
		item.RequiredItems.Add("CelestialFeather", 6);
		item.RequiredItems.Add("FlametalNew", 8);
		item.RequiredItems.Add("Eitr", 32);
		
		item.RequiredUpgradeItems.Add("CelestialFeather", 3);
		item.RequiredUpgradeItems.Add("FlametalNew", 4);
		item.RequiredUpgradeItems.Add("Eitr", 16);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(item.Prefab);
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_ValkyrieTotem_Spawn");
	}	
	
	/// <summary>
	/// The upgrade materials differ from the craft materials: Eitr and Mandible are only needed to
	/// upgrade, while SurtlingCore, TrophySurtling and BlackMetal are only needed to craft. No
	/// extra prefab is registered here.
	/// </summary>
	private static void FlameStaff()
	{
		Item item = new(_magicBundle, "BMP_FlameStaff");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("SurtlingCore", 5);
		item.RequiredItems.Add("TrophySurtling", 3);
		item.RequiredItems.Add("BlackMetal", 16);
		item.RequiredItems.Add("YggdrasilWood", 22);
		
		item.RequiredUpgradeItems.Add("Eitr", 18);
		item.RequiredUpgradeItems.Add("Mandible", 8);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 11);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
	}
	
	/// <summary>
	/// The upgrade cost is exactly half of the craft cost for every material except Thunderstone,
	/// which is needed only to craft: Eitr 36 to 18, Mandible 10 to 5, Iron 42 to 21.
	/// </summary>
	private static void ThunderStaff()
	{
		Item item = new(_magicBundle, "BMP_ThunderStaff");
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("Thunderstone", 5);
		item.RequiredItems.Add("Eitr", 36);
		item.RequiredItems.Add("Mandible", 10);
		item.RequiredItems.Add("Iron", 42);
		
		item.RequiredUpgradeItems.Add("Eitr", 18);
		item.RequiredUpgradeItems.Add("Mandible", 5);
		item.RequiredUpgradeItems.Add("Iron", 21);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
	}
	
	/// <summary>
	/// No upgrade items are added, so this item has a craft cost only; its stats come from the
	/// prefab itself, since nothing here attaches an effect to it.
	/// </summary>
	private static void DvergrEarring()
	{
		Item item = new(_magicBundle, "BMP_Dvergr_Earring");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("BlackCore", 1);
		item.RequiredItems.Add("Eitr", 16);
		item.RequiredItems.Add("BlackMetal", 4);
		item.RequiredItems.Add("Iron", 4);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
	}
	
	/// <summary>
	/// The three resist earrings build the same Forge recipe with no upgrade cost, then attach an
	/// equip status effect made in code that gives strong resistance to one damage type.
	/// </summary>
	private static void FireResistEarring()
	{
		Item item = new(_magicBundle, "BMP_FireResist_Earring");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("TrophySurtling", 2);
		item.RequiredItems.Add("Ruby", 2);
		item.RequiredItems.Add("AncientSeed", 2);
		item.RequiredItems.Add("Iron", 4);

		// Only the recipe is configurable; the resistance comes from the SE_Stats built below
		// rather than from configurable item stats.
		item.Configurable = Configurability.Recipe;
		
		// GetComponent returns null if the prefab has no ItemDrop, in which case reading
		// m_itemData throws; the item data read here is the same object the effect is attached to
		// at the end.
		ItemDrop.ItemData itemdata = item.Prefab.GetComponent<ItemDrop>().m_itemData;
		// Unity requires ScriptableObject instances such as SE_Stats to be created with
		// CreateInstance rather than new.
		SE_Stats stats = ScriptableObject.CreateInstance<SE_Stats>();
		// The object name gets its own lowercase identifier, while m_name below reuses the item's
		// display name so the effect shows under the earring's name.
		stats.name = "bmp_fireresist_earring";
		stats.m_name = itemdata.m_shared.m_name;
		// Taken from the item after it has been built from the bundle, so the status effect shows
		// the same icon as the earring.
		stats.m_icon = itemdata.GetIcon();
		// A single damage modifier pair: only fire damage is changed, every other damage type
		// keeps whatever modifiers apply elsewhere.
		stats.m_mods = new()
		{ 
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Fire,
				m_modifier = HitData.DamageModifier.VeryResistant
			}
		};
		// Assigned on the shared item data, so it applies to every copy of this item, and the
		// effect exists only while the earring is equipped.
		itemdata.m_shared.m_equipStatusEffect = stats;
	}
	
	/// <summary>
	/// Same construction as FireResistEarring, with frost as the resisted damage type and its own
	/// effect name.
	/// </summary>
	private static void FrostResistEarring()
	{
		Item item = new(_magicBundle, "BMP_FrostResist_Earring");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("Thunderstone", 2);
		item.RequiredItems.Add("Crystal", 2);
		item.RequiredItems.Add("FreezeGland", 2);
		item.RequiredItems.Add("Silver", 4);

		item.Configurable = Configurability.Recipe;
		
		ItemDrop.ItemData itemdata = item.Prefab.GetComponent<ItemDrop>().m_itemData;
		SE_Stats stats = ScriptableObject.CreateInstance<SE_Stats>();
		stats.name = "bmp_frostresist_earring";
		stats.m_name = itemdata.m_shared.m_name;
		stats.m_icon = itemdata.GetIcon();
		stats.m_mods = new()
		{ 
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Frost,
				m_modifier = HitData.DamageModifier.VeryResistant
			}
		};
		itemdata.m_shared.m_equipStatusEffect = stats;
	}
	
	/// <summary>
	/// Same construction as FireResistEarring, with poison as the resisted damage type and its own
	/// effect name.
	/// </summary>
	private static void PoisonResistEarring()
	{
		Item item = new(_magicBundle, "BMP_PoisonResist_Earring");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("YmirRemains", 2);
		item.RequiredItems.Add("Guck", 2);
		item.RequiredItems.Add("AncientSeed", 2);
		item.RequiredItems.Add("Iron", 4);

		item.Configurable = Configurability.Recipe;

		ItemDrop.ItemData itemdata = item.Prefab.GetComponent<ItemDrop>().m_itemData;
		SE_Stats stats = ScriptableObject.CreateInstance<SE_Stats>();
		stats.name = "bmp_poisonresist_earring";
		stats.m_name = itemdata.m_shared.m_name;
		stats.m_icon = itemdata.GetIcon();
		stats.m_mods = new()
		{ 
			new HitData.DamageModPair
			{
				m_type = HitData.DamageType.Poison,
				m_modifier = HitData.DamageModifier.VeryResistant
			}
		};
		itemdata.m_shared.m_equipStatusEffect = stats;
	}
	
	/// <summary>
	/// Crafted at the ArtisanTable; the upgrade brings in Mandible and Iron, which the craft cost
	/// does not use, while BlackMetal 12 and YggdrasilWood 18 are halved to 6 and 9.
	/// </summary>
	private static void DvergrBelt()
	{
		Item item = new(_magicBundle, "BMP_DvergrBelt");
		item.Crafting.Add(CraftingTable.ArtisanTable, 1);
		item.RequiredItems.Add("Thunderstone", 6);
		item.RequiredItems.Add("Amber", 10);
		item.RequiredItems.Add("BlackMetal", 12);
		item.RequiredItems.Add("YggdrasilWood", 18);
		
		item.RequiredUpgradeItems.Add("Mandible", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 6);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 9);
		item.RequiredUpgradeItems.Add("Iron", 12);

		// Only the recipe is configurable, and the item's stats are handled by
		// StatsSetup.DvergrBelt on its ItemDrop below.
		item.Configurable = Configurability.Recipe;
		
		// Called after the recipe is set up, on the ItemDrop of the prefab this Item was built
		// from.
		StatsSetup.DvergrBelt(item.Prefab.GetComponent<ItemDrop>());
	}

	/// <summary>
	/// FineWood appears only in the upgrade cost; the other upgrade amounts are half of the craft
	/// amounts, GreydwarfEye 20 to 10, Bronze 22 to 11, Resin 28 to 14.
	/// </summary>
	private static void LightBelt()
	{
		Item item = new(_magicBundle, "BMP_LightBelt");
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("SurtlingCore", 4);
		item.RequiredItems.Add("GreydwarfEye", 20);
		item.RequiredItems.Add("Bronze", 22);
		item.RequiredItems.Add("Resin", 28);
		
		item.RequiredUpgradeItems.Add("GreydwarfEye", 10);
		item.RequiredUpgradeItems.Add("Bronze", 11);
		item.RequiredUpgradeItems.Add("FineWood", 11);
		item.RequiredUpgradeItems.Add("Resin", 14);

		item.Configurable = Configurability.Recipe;
	}

	/// <summary>
	/// The upgrade leaves out DragonTear and halves the metals: BlackMetal 24 to 12, Silver 22 to
	/// 11, Iron 20 to 10.
	/// </summary>
	private static void CrystalTotem()
	{
		Item item = new(_magicBundle, "BMP_CrystalTotem");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("DragonTear", 2);
		item.RequiredItems.Add("BlackMetal", 24);
		item.RequiredItems.Add("Silver", 22);
		item.RequiredItems.Add("Iron", 20);
		
		item.RequiredUpgradeItems.Add("BlackMetal", 12);
		item.RequiredUpgradeItems.Add("Silver", 11);
		item.RequiredUpgradeItems.Add("Iron", 10);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_CrystalTotem_Poring_Spawn");
	}
	
	/// <summary>
	/// Two extra prefabs are registered: the lightning area effect goes into _forLargeSFX so
	/// AudioPatch routes its audio to SFX_LARGE, while the projectile is registered without joining
	/// either list.
	/// </summary>
	private static void EikthyrStaff()
	{
		Item item = new(_magicBundle, "BMP_EikthyrsStaff");
		item.Crafting.Add(CraftingTable.Workbench, 1); 
		item.RequiredItems.Add("TrophyEikthyr", 1);
		item.RequiredItems.Add("HardAntler", 3);
		item.RequiredItems.Add("Wood", 25);
		item.RequiredItems.Add("Flint", 10);
		
		item.RequiredUpgradeItems.Add("HardAntler", 1);
		item.RequiredUpgradeItems.Add("Wood", 12);
		item.RequiredUpgradeItems.Add("Flint", 5);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_EikthyrsStaff_Lightning_AOE"));
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_EikthyrsStaff_Projectile");
	}
	
	/// <summary>
	/// Uses the same recipe as EikthyrStaff, trophy included, but registers no projectile or effect
	/// prefabs of its own.
	/// </summary>
	private static void LightningStaff()
	{
		Item item = new(_magicBundle, "BMP_LightningStaff");
		item.Crafting.Add(CraftingTable.Workbench, 1); 
		item.RequiredItems.Add("TrophyEikthyr", 1);
		item.RequiredItems.Add("HardAntler", 3);
		item.RequiredItems.Add("Wood", 25);
		item.RequiredItems.Add("Flint", 10);
		
		item.RequiredUpgradeItems.Add("HardAntler", 1);
		item.RequiredUpgradeItems.Add("Wood", 12);
		item.RequiredUpgradeItems.Add("Flint", 5);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
	}

	/// <summary>
	/// Builds six food items in one method, each with a craft cost only and no upgrade cost, and
	/// passes each prefab to SwapShader.Swap right after its settings are made.
	/// </summary>
	private static void Foods()
	{
		Item cookedsoup = new(_magicBundle, "BMP_MountainSoup");
		cookedsoup.Crafting.Add(CraftingTable.Cauldron, 1);
		cookedsoup.RequiredItems.Add("CookedWolfMeat", 4);
		cookedsoup.RequiredItems.Add("Onion", 6);
		cookedsoup.RequiredItems.Add("Carrot", 6);
		cookedsoup.RequiredItems.Add("MushroomYellow", 10);
		cookedsoup.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(cookedsoup.Prefab);
		
		Item rawsoup = new(_magicBundle, "BMP_MountainStew");
		rawsoup.Crafting.Add(CraftingTable.Cauldron, 1);
		rawsoup.RequiredItems.Add("WolfMeat", 8);
		rawsoup.RequiredItems.Add("Onion", 6);
		rawsoup.RequiredItems.Add("Carrot", 6);
		rawsoup.RequiredItems.Add("MushroomYellow", 10);
		rawsoup.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(rawsoup.Prefab);
		
		Item jam = new(_magicBundle, "BMP_MushroomJam");
		jam.Crafting.Add(CraftingTable.Cauldron, 1);
		jam.RequiredItems.Add("MushroomYellow", 8);
		jam.RequiredItems.Add("Mushroom", 4);
		jam.RequiredItems.Add("Blueberries", 4);
		jam.RequiredItems.Add("Thistle", 2);
		jam.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(jam.Prefab);

		Item pie = new(_magicBundle, "BMP_MushroomPie");
		pie.Crafting.Add(CraftingTable.Cauldron, 1);
		pie.RequiredItems.Add("MushroomYellow", 14);
		pie.RequiredItems.Add("Mushroom", 10);
		pie.RequiredItems.Add("Blueberries", 6);
		pie.RequiredItems.Add("Raspberry", 10);
		pie.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(pie.Prefab);
		
		Item meat = new(_magicBundle, "BMP_SautedMeatMushroom");
		meat.Crafting.Add(CraftingTable.Cauldron, 1);
		meat.RequiredItems.Add("MushroomYellow", 6);
		meat.RequiredItems.Add("DeerMeat", 3);
		meat.RequiredItems.Add("Dandelion", 6);
		meat.RequiredItems.Add("RawMeat", 3);
		meat.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(meat.Prefab);
		
		Item puffs = new(_magicBundle, "BMP_MushroomPuff");
		// Set to the Inventory crafting table, unlike the other five foods which all use the
		// Cauldron.
		puffs.Crafting.Add(CraftingTable.Inventory, 1);
		puffs.RequiredItems.Add("Honey", 1);
		puffs.RequiredItems.Add("Mushroom", 5);
		puffs.RequiredItems.Add("Raspberry", 5);
		puffs.RequiredItems.Add("Dandelion", 5);
		puffs.Configurable = Configurability.Recipe | Configurability.Stats;
		SwapShader.Swap(puffs.Prefab);
	}

	/// <summary>
	/// Registers both the ice projectile and the ice blocker prefab; neither goes into an audio
	/// list.
	/// </summary>
	private static void ArcticStaff()
	{
		Item item = new(_magicBundle, "BMP_ArcticStaff");
		item.Crafting.Add(CraftingTable.Forge, 1); 
		item.RequiredItems.Add("DragonTear", 2);
		item.RequiredItems.Add("ElderBark", 22);
		item.RequiredItems.Add("FreezeGland", 16);
		item.RequiredItems.Add("Silver", 22);
		
		item.RequiredUpgradeItems.Add("ElderBark", 11);
		item.RequiredUpgradeItems.Add("FreezeGland", 8);
		item.RequiredUpgradeItems.Add("Silver", 11);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_ArcticStaff_Ice_Projectile");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_ArcticStaff_Iceblocker");
	}
	
	/// <summary>
	/// Three extra prefabs are registered before StatsSetup.ModersHeritage receives the item's
	/// ItemDrop; FreezeGland is needed only for the upgrade, while Silver 32 and WolfFang 16 are
	/// halved to 16 and 8.
	/// </summary>
	private static void ModersHeritage()
	{
		Item item = new(_magicBundle, "BMP_ModersInheritence");
		item.Crafting.Add(CraftingTable.Forge, 1); 
		item.RequiredItems.Add("TrophyDragonQueen", 1);
		item.RequiredItems.Add("DragonTear", 2);
		item.RequiredItems.Add("Silver", 32);
		item.RequiredItems.Add("WolfFang", 16);
		
		item.RequiredUpgradeItems.Add("FreezeGland", 10);
		item.RequiredUpgradeItems.Add("Silver", 16);
		item.RequiredUpgradeItems.Add("WolfFang", 8);

		item.Configurable = Configurability.Recipe;
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_dragon_ice_projectile");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_spawn_iceblast");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_modersheritage_projectile");
		StatsSetup.ModersHeritage(item.Prefab.GetComponent<ItemDrop>());
	}
	
	/// <summary>
	/// Two TrophyNeck are needed to craft but none for upgrades, and the other costs halve:
	/// AncientSeed 4 to 2, NeckTail 8 to 4, Resin 20 to 10.
	/// </summary>
	private static void NeckTotem()
	{
		Item item = new(_magicBundle, "BMP_NeckTotem"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("TrophyNeck", 2);
		item.RequiredItems.Add("AncientSeed", 4);
		item.RequiredItems.Add("NeckTail", 8);
		item.RequiredItems.Add("Resin", 20);
		
		item.RequiredUpgradeItems.Add("AncientSeed", 2);
		item.RequiredUpgradeItems.Add("NeckTail", 4);
		item.RequiredUpgradeItems.Add("Resin", 10);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_NeckTotem_Neck_Spawn");
	}
	
	/// <summary>
	/// Registers a projectile and a second prefab for the stickies; the upgrade halves Guck 16 to
	/// 8, Iron 22 to 11 and ElderBark 20 to 10.
	/// </summary>
	private static void PoisonStaff()
	{
		Item item = new(_magicBundle, "BMP_PoisonStaff"); 
		item.Crafting.Add(CraftingTable.Forge, 1); 
		item.RequiredItems.Add("YmirRemains", 5);
		item.RequiredItems.Add("Guck", 16);
		item.RequiredItems.Add("Iron", 22);
		item.RequiredItems.Add("ElderBark", 20);
		
		item.RequiredUpgradeItems.Add("Guck", 8);
		item.RequiredUpgradeItems.Add("Iron", 11);
		item.RequiredUpgradeItems.Add("ElderBark", 10);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_PoisonStaff_Projectile");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_PoisonStaff_Stickies");
	}

	/// <summary>
	/// A single SurtlingCore is needed only to craft; RoundLog 12, Copper 6 and Coal 6 halve to 6,
	/// 3 and 3 per upgrade.
	/// </summary>
	private static void SurtlingStaff()
	{
		Item item = new(_magicBundle, "BMP_SurtlingStaff");
		item.Crafting.Add(CraftingTable.Forge, 1); 
		item.RequiredItems.Add("SurtlingCore", 1);
		item.RequiredItems.Add("RoundLog", 12);
		item.RequiredItems.Add("Copper", 6);
		item.RequiredItems.Add("Coal", 6);
		
		item.RequiredUpgradeItems.Add("RoundLog", 6);
		item.RequiredUpgradeItems.Add("Copper", 3);
		item.RequiredUpgradeItems.Add("Coal", 3);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_SurtlingStaff_Projectile");
	}

	/// <summary>
	/// The four wands share a Workbench build with a small two-material craft cost and a tiered
	/// upgrade list.
	/// </summary>
	private static void FlameWand()
	{
		Item item = new(_magicBundle, "BMP_FlameWand"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("Resin", 12);
		item.RequiredItems.Add("Wood", 8);
		
		// Each upgrade entry here takes a third argument; the entries come in pairs sharing the
		// value 2, 3, 4 or 5, so every value lists exactly two materials. New entries need the
		// same third argument to join an existing pair.
		item.RequiredUpgradeItems.Add("SurtlingCore", 5, 2);
		item.RequiredUpgradeItems.Add("AncientSeed", 6, 2);
		item.RequiredUpgradeItems.Add("TrophySurtling", 5, 3);
		item.RequiredUpgradeItems.Add("Root", 4, 3);
		item.RequiredUpgradeItems.Add("Eitr", 32, 4);
		item.RequiredUpgradeItems.Add("Mandible", 16, 4);
		item.RequiredUpgradeItems.Add("BlackCore", 5, 5);
		item.RequiredUpgradeItems.Add("Softtissue", 18, 5);
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		
		// The explosion goes into _forLargeSFX, while the projectile registered next joins no
		// audio list.
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_flamewand_explosion"));
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_flamewand_projectile");
	}

	/// <summary>
	/// Shares the upgrade tiers 2, 4 and 5 with the other wands and differs at tier 3, where it
	/// asks for FreezeGland and Crystal.
	/// </summary>
	private static void IceWand()
	{
		Item item = new(_magicBundle, "BMP_IceWand"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("GreydwarfEye", 6);
		item.RequiredItems.Add("Wood", 8);
		
		item.RequiredUpgradeItems.Add("SurtlingCore", 5, 2);
		item.RequiredUpgradeItems.Add("AncientSeed", 6, 2);
		item.RequiredUpgradeItems.Add("FreezeGland", 18, 3);
		item.RequiredUpgradeItems.Add("Crystal", 12, 3);
		item.RequiredUpgradeItems.Add("Eitr", 32, 4);
		item.RequiredUpgradeItems.Add("Mandible", 16, 4);
		item.RequiredUpgradeItems.Add("BlackCore", 5, 5);
		item.RequiredUpgradeItems.Add("Softtissue", 18, 5);
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_IceWand_Projectile");
	}
	
	/// <summary>
	/// Same tiers as the other wands, with Thunderstone and Iron at tier 3; its explosion prefab
	/// joins _forLargeSFX like the flame wand's.
	/// </summary>
	private static void LightningWand()
	{
		Item item = new(_magicBundle, "BMP_LightningWand"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("GreydwarfEye", 6);
		item.RequiredItems.Add("Wood", 8);
		
		item.RequiredUpgradeItems.Add("SurtlingCore", 5, 2);
		item.RequiredUpgradeItems.Add("AncientSeed", 6, 2);
		item.RequiredUpgradeItems.Add("Thunderstone", 5, 3);
		item.RequiredUpgradeItems.Add("Iron", 12, 3);
		item.RequiredUpgradeItems.Add("Eitr", 32, 4);
		item.RequiredUpgradeItems.Add("Mandible", 16, 4);
		item.RequiredUpgradeItems.Add("BlackCore", 5, 5);
		item.RequiredUpgradeItems.Add("Softtissue", 18, 5);
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_lightningwand_explosion"));
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_lightningwand_projectile");
	}
	
	/// <summary>
	/// Same tiers as the other wands, with YmirRemains and Iron at tier 3, and a projectile that
	/// joins no audio list.
	/// </summary>
	private static void PoisonWand()
	{
		Item item = new(_magicBundle, "BMP_PoisonWand"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("NeckTail", 12);
		item.RequiredItems.Add("Wood", 8);
		
		item.RequiredUpgradeItems.Add("SurtlingCore", 5, 2);
		item.RequiredUpgradeItems.Add("AncientSeed", 6, 2);
		item.RequiredUpgradeItems.Add("YmirRemains", 5, 3);
		item.RequiredUpgradeItems.Add("Iron", 12, 3);
		item.RequiredUpgradeItems.Add("Eitr", 32, 4);
		item.RequiredUpgradeItems.Add("Mandible", 16, 4);
		item.RequiredUpgradeItems.Add("BlackCore", 5, 5);
		item.RequiredUpgradeItems.Add("Softtissue", 18, 5);
		item.Configurable = Configurability.Recipe | Configurability.Stats;

		PrefabManager.RegisterPrefab(_magicBundle, "BMP_PoisonWand_Projectile");
	}

	/// <summary>
	/// Two TrophyWolf are needed only to craft; the other upgrade costs are half the craft costs,
	/// WolfPelt 22 to 11 and Silver 18 to 9, while YmirRemains 5 gives 2.
	/// </summary>
	private static void WolfTotem()
	{
		Item item = new(_magicBundle, "BMP_WolfTotem"); 
		item.Crafting.Add(CraftingTable.Workbench, 1);
		item.RequiredItems.Add("TrophyWolf", 2);
		item.RequiredItems.Add("YmirRemains", 5);
		item.RequiredItems.Add("WolfPelt", 22);
		item.RequiredItems.Add("Silver", 18);
		
		item.RequiredUpgradeItems.Add("YmirRemains", 2);
		item.RequiredUpgradeItems.Add("WolfPelt", 11);
		item.RequiredUpgradeItems.Add("Silver", 9);
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_WolfTotem_Cultist_Spawn");
	}

	/// <summary>
	/// Registers the meteor spawner, the meteor projectile and its own projectile before
	/// StatsSetup.YagluthsHeritage receives the ItemDrop; only the recipe is configurable.
	/// </summary>
	private static void YagluthsHeritage()
	{
		Item item = new(_magicBundle, "BMP_YagluthsInheritence");
		item.Crafting.Add(CraftingTable.Forge, 1);
		item.RequiredItems.Add("TrophyGoblinKing", 1);
		item.RequiredItems.Add("Wisp", 10);
		item.RequiredItems.Add("BlackMetal", 32);
		item.RequiredItems.Add("ElderBark", 16);
		
		item.RequiredUpgradeItems.Add("Wisp", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 16);
		item.RequiredUpgradeItems.Add("ElderBark", 8);
		item.Configurable = Configurability.Recipe;
		
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_spawn_meteors");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_projectile_meteor");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_yagluthsheritage_projectile");
		StatsSetup.YagluthsHeritage(item.Prefab.GetComponent<ItemDrop>());
	}
	
	/// <summary>
	/// Needs two kinds of skeleton trophies, eight of each to craft and four of each per upgrade,
	/// with Eitr 30 halved to 15.
	/// </summary>
	private static void SkullTotem()
	{
		Item item = new(_magicBundle, "BMP_SkullTotem"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("YmirRemains", 6);
		item.RequiredItems.Add("TrophySkeleton", 8);
		item.RequiredItems.Add("TrophySkeletonPoison", 8);
		item.RequiredItems.Add("Eitr", 30);
		
		item.RequiredUpgradeItems.Add("TrophySkeleton", 4);
		item.RequiredUpgradeItems.Add("TrophySkeletonPoison", 4);
		item.RequiredUpgradeItems.Add("Eitr", 15);

		item.Configurable = Configurability.Recipe | Configurability.Stats;
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_SkullTotem_Spawn");
	}

	/// <summary>
	/// The three scepters share one recipe apart from their first ingredient: 5 of it, 5 BlackCore,
	/// 24 YggdrasilWood and 36 Eitr to craft, then Eitr 18, Softtissue 12, Mandible 12 and
	/// YggdrasilWood 12 per upgrade.
	/// </summary>
	private static void FlameScepter()
	{
		Item item = new(_magicBundle, "BMP_FlameScepter"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("TrophySurtling", 5);
		item.RequiredItems.Add("BlackCore", 5);
		item.RequiredItems.Add("YggdrasilWood", 24);
		item.RequiredItems.Add("Eitr", 36);
		
		item.RequiredUpgradeItems.Add("Eitr", 18);
		item.RequiredUpgradeItems.Add("Softtissue", 12);
		item.RequiredUpgradeItems.Add("Mandible", 12);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 12);
		
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		// Stats are passed to StatsSetup.FlameScepter even though the Stats flag is also set just
		// above.
		StatsSetup.FlameScepter(item.Prefab.GetComponent<ItemDrop>());
		
		// The area effect is kept in a local so it can go through SwapShader.Swap and be added to
		// _forLargeSFX; both projectiles below are swapped but join no audio list.
		GameObject aoe = PrefabManager.RegisterPrefab(_magicBundle, "BMP_DvergerStaffFire_clusterbomb_aoe");
		SwapShader.Swap(aoe);
		_forLargeSFX.Add(aoe);
		SwapShader.Swap(PrefabManager.RegisterPrefab(_magicBundle, "BMP_DvergerStaffFire_clusterbomb_projectile"));
		SwapShader.Swap(PrefabManager.RegisterPrefab(_magicBundle, "BMP_DvergerStaffFire_fireball_projectile"));
	}
	
	/// <summary>
	/// Same recipe as FlameScepter with DragonTear first; its projectile and nova prefab are
	/// registered without shader swap or audio routing.
	/// </summary>
	private static void IceScepter()
	{
		Item item = new(_magicBundle, "BMP_IceScepter"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("DragonTear", 5);
		item.RequiredItems.Add("BlackCore", 5);
		item.RequiredItems.Add("YggdrasilWood", 24);
		item.RequiredItems.Add("Eitr", 36);
		
		item.RequiredUpgradeItems.Add("Eitr", 18);
		item.RequiredUpgradeItems.Add("Softtissue", 12);
		item.RequiredUpgradeItems.Add("Mandible", 12);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 12);
		
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		StatsSetup.IceScepter(item.Prefab.GetComponent<ItemDrop>());

		PrefabManager.RegisterPrefab(_magicBundle, "BMP_DvergerStaffIce_projectile");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_DvergerStaffNova_aoe");
	}
	
	/// <summary>
	/// Same recipe as FlameScepter with Thunderstone first, and a single projectile registered.
	/// </summary>
	private static void LightningScepter()
	{
		Item item = new(_magicBundle, "BMP_LightningScepter"); 
		item.Crafting.Add(CraftingTable.MageTable, 1);
		item.RequiredItems.Add("Thunderstone", 5);
		item.RequiredItems.Add("BlackCore", 5);
		item.RequiredItems.Add("YggdrasilWood", 24);
		item.RequiredItems.Add("Eitr", 36);
		
		item.RequiredUpgradeItems.Add("Eitr", 18);
		item.RequiredUpgradeItems.Add("Softtissue", 12);
		item.RequiredUpgradeItems.Add("Mandible", 12);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 12);
		
		item.Configurable = Configurability.Recipe | Configurability.Stats;
		StatsSetup.LightningScepter(item.Prefab.GetComponent<ItemDrop>());

		PrefabManager.RegisterPrefab(_magicBundle, "BMP_LightningScepter_Projectile");
	}
	
	/// <summary>
	/// Registers the effect prefabs that belong to no single item. Each one ends up in one of three
	/// groups: added to _forSFX, added to _forLargeSFX, or registered only, in which case
	/// AudioPatch never touches its audio.
	/// </summary>
	private static void Effects()
	{
		// Registering and adding happen in one expression, so the GameObject returned by
		// RegisterPrefab is what AudioPatch later searches for AudioSources.
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Metal_Shield_Blocked"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_EikthyrsStaff_Hit_Camshake");
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_EikthyrsStaff_Lightning_Hit"));
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_EikthyrsStaff_Swing_Camshake");
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Swing"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_EikthyrsStaff_Clubhit");
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_ArcticStaff_Iceshard_Launch"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_ArcticStaff_Ice_Destroyed"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_ArcticStaff_Ice_Hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_ArcticStaff_Start"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit_2");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ArcticStaff_Iceblocker_Destroyed");
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Heal_Start"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_vfx_dragon_ice_hit");
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_FlameStaff_Launch"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_ThunderStaff_Launch"));
		
		// The poison staff explosion goes to the large group, like the other explosions registered
		// in the item methods.
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_PoisonStaff_Explosion"));
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Land_Water"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Alerted"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Attack"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Death"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Idle"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Jump"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Blob_Land"));
		
		// These slime visual effects are registered without joining an audio list.
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_FierySlime_Attack");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_FierySlime_Death");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_FierySlime_Hit");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_IcycleSlime_Attack");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_IcycleSlime_Death");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_IcycleSlime_Hit");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_LightningSlime_Attack");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_LightningSlime_Death");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_LightningSlime_Hit");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ToxicSlime_Attack");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ToxicSlime_Death");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_ToxicSlime_Hit");
		
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_SurtlingStaff_Explosion"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_SurtlingStaff_Bomb_Throw"));
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_goblinking_meteor_hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_goblinking_vo_meteors2"));
		
		// The fire hit prefab is kept in a local so the same GameObject is both shader-swapped and
		// added to _forSFX.
		GameObject fire = PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_DvergerMage_Fire_hit");
		SwapShader.Swap(fire);
		_forSFX.Add(fire);
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_DvergerMage_Ice_hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_DvergerMage_Nova_ring"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_fx_FeastSmall");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Staff_Block_Camshake");

		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Summon_Backstab"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Summon_Crit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Summon_NeckCultist"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Summon_NeckCultist_Spawn"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Fx_Summon_Pet"));

		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_sfx_bow_draw"));
		_forLargeSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Dragon_Coldball_Explode"));
		
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Greydwarf_Attack_Hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_sfx_staff_lightning_fire"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "bmp_sfx_unarmed_hit"));
		_forSFX.Add(PrefabManager.RegisterPrefab(_magicBundle, "BMP_Sfx_Wood_Blocked"));
		
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_Blocked");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_Creature_Soothed");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_Hitsparks");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_vfx_lightningstaff_fire");
		PrefabManager.RegisterPrefab(_magicBundle, "bmp_vfx_Place_wood_pole");
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Vfx_Water_Surface");
	}
	
	/// <summary>
	/// Routes the sound of the collected prefabs through the master mixer of the given AudioMan;
	/// with empty lists, as before Init runs, both loops do nothing.
	/// </summary>
	public static void AudioPatch(AudioMan __instance)
	{
		// Unity objects compare equal to null once destroyed as well as when unassigned, so this
		// check covers both before m_masterMixer is read.
		if (__instance == null) return;
		// SelectMany flattens the AudioSources of every listed prefab into one sequence; passing
		// true to GetComponentsInChildren includes sources on inactive children too.
		foreach (AudioSource audioSource in _forSFX.SelectMany(prefab => prefab.GetComponentsInChildren<AudioSource>(true)))
		{
			audioSource.outputAudioMixerGroup = null;
			// FindMatchingGroups can return several groups whose path matches "SFX", and
			// FirstOrDefault takes the first; when none match it yields null, so the source is
			// left with no mixer group.
			audioSource.outputAudioMixerGroup = __instance.m_masterMixer.FindMatchingGroups("SFX").FirstOrDefault();
		}
		// Same loop for the large group; a prefab present in both lists would end up on SFX_LARGE,
		// because this loop runs second.
		foreach (AudioSource audioSource in _forLargeSFX.SelectMany(prefab => prefab.GetComponentsInChildren<AudioSource>(true)))
		{
			audioSource.outputAudioMixerGroup = null;
			audioSource.outputAudioMixerGroup = __instance.m_masterMixer.FindMatchingGroups("SFX_LARGE").FirstOrDefault();
		}
	}
}
