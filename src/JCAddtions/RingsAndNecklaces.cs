/*
 * Registers ten jewelry items cloned from the gem-crafting add-on's ring and necklace templates.
 * Each one is renamed, held to a single quality level, given a recipe at the gem-cutting table and
 * tied to a bonus. Init is the only entry point and runs the ten builders in turn. Each builder
 * edits the shared item data on its ItemDrop and adds a synced config entry, an equip status
 * effect, or both. The four public config entries are the state shared with the rest of the
 * program, and the eitr pieces keep their status effect in step with their setting through a
 * change handler.
 */
using System.Collections.Generic;
using BepInEx.Configuration;
using Jewelcrafting;
using JetBrains.Annotations;
using ItemManager;
using MagicPlugin.SE;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.JCAddtions;

/// <summary>
/// Holds no instance state. The config fields below are filled only by Init and stay null when the
/// add-on is missing, so other code should read them only after Init has passed the IsLoaded check.
/// </summary>
[PublicAPI]
public static class RingsAndNecklaces
{
	/// <summary>
	/// Regen setting for the blue Dvergr ring, in the range 0 to 1 with a default of 0.25. It is
	/// created in DvergrRing before Functions.StatsSetup.DvergrRing runs.
	/// </summary>
	public static ConfigEntry<float> _dvergrRingEitrRegen = null!;
	/// <summary>
	/// Regen setting for the Dvergr necklace, with the same 0 to 1 range and 0.25 default. Its
	/// value is written into the necklace's eitr regen modifier when the necklace is built.
	/// </summary>
	public static ConfigEntry<float> _dvergrNecklaceEitrRegen = null!;
	/// <summary>
	/// Eitr bonus for the purple ring, from 0 to 100 with a default of 46. It is passed to the
	/// ring's AddEitr effect at build time and again on every change.
	/// </summary>
	public static ConfigEntry<float> _eitrRingEitr = null!;
	/// <summary>
	/// Eitr bonus for the purple necklace, from 0 to 100 with a default of 42. It is kept in step
	/// with its own AddEitr effect the same way.
	/// </summary>
	public static ConfigEntry<float> _eitrNecklaceEitr = null!;

	public static void Init()
	{
		// Every builder calls the add-on's API for templates and the gem-cutting table. When the
		// add-on is absent, nothing is registered and all four fields stay null.
		if (!API.IsLoaded())
		{
			return;
		}
			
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
	/// Builds the blue ring by cloning the ring template, setting its name and description tokens
	/// and creating the regen setting. Functions.StatsSetup.DvergrRing then works on the item
	/// before the recipe is attached. It adds no equip status effect of its own.
	/// </summary>
	private static void DvergrRing()
	{
		Item dvergrRing = new Item(API.CreateRingFromTemplate("Blue", Color.blue), fixReference: false);
		ItemDrop dvergrRingItemDrop = dvergrRing.Prefab.GetComponent<ItemDrop>();
		dvergrRingItemDrop.m_itemData.m_shared.m_name = "$jc_ring_dvergrring";
		dvergrRingItemDrop.m_itemData.m_shared.m_description = "$jc_ring_dvergrring_description";
		// A max quality of 1 means the piece cannot be upgraded, so the recipe below is its only
		// craft.
		dvergrRingItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		// The config section is the trimmed translated name, so Localization must already be
		// loaded, and the section follows the game language rather than the token.
		string key = Localization.instance.Localize("$jc_ring_dvergrring").Trim();
		// The range clamps stored values, so an entry of 1.5 is read back as 1.
		_dvergrRingEitrRegen = Plugin._Instance.config(key, "Eitr Regen", 0.25f, new ConfigDescription("Dvergr ring eitr regen.", new AcceptableValueRange<float>(0, 1)), synced: true);
		Functions.StatsSetup.DvergrRing(dvergrRingItemDrop);
		
		// The recipe needs a gem-cutting table at level 3, and MaximumRequiredStationLevel caps
		// the required level at that same 3.
		dvergrRing.Crafting.Add(API.GetGemcuttersTable().name, 3);
		dvergrRing.MaximumRequiredStationLevel = 3;
		dvergrRing.RequiredItems.Add("Perfect_Blue_Socket", 5);
		dvergrRing.RequiredItems.Add("Chain", 2);
		dvergrRing.RequiredItems.Add("Eitr", 16);
		// Only the recipe is exposed to ItemManager's per-item configuration.
		dvergrRing.Configurable = Configurability.Recipe;
		
	}

	/// <summary>
	/// Builds the red ring. It has no setting, and its fixed bonus is a single damage modifier on a
	/// plain SE_Stats effect.
	/// </summary>
	private static void FireResistRing()
	{
		Item fireResistRing = new Item(API.CreateRingFromTemplate("Red", Color.red), fixReference: false);
		ItemDrop fireResistRingItemDrop = fireResistRing.Prefab.GetComponent<ItemDrop>();
		fireResistRingItemDrop.m_itemData.m_shared.m_name = "$jc_ring_fireresistring";
		fireResistRingItemDrop.m_itemData.m_shared.m_description = "$jc_ring_fireresistring_description";
		fireResistRingItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		fireResistRing.Crafting.Add(API.GetGemcuttersTable().name, 3);
		fireResistRing.MaximumRequiredStationLevel = 3;
		fireResistRing.RequiredItems.Add("Perfect_Red_Socket", 5);
		fireResistRing.RequiredItems.Add("Chain", 2);
		// Takes one surtling trophy, where the frost and poison rings take 16 of their material.
		fireResistRing.RequiredItems.Add("TrophySurtling", 1);
		fireResistRing.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_fireresist_ring";
		statusEffect.m_name = fireResistRingItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = fireResistRingItemDrop.m_itemData.GetIcon();
		// The single pair sets fire damage to VeryResistant while the ring is worn. Each further
		// pair in this list would add another damage type to the same effect.
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Fire,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		fireResistRingItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}

	/// <summary>
	/// Same build as the fire ring, using the cyan template, a freeze gland cost and a frost
	/// modifier. It shares the blue socket gem with the Dvergr ring, so both compete for the same
	/// gems.
	/// </summary>
	private static void FrostResistRing()
	{
		Item frostResistRing = new Item(API.CreateRingFromTemplate("Cyan", Color.cyan), fixReference: false);
		ItemDrop frostResistRingItemDrop = frostResistRing.Prefab.GetComponent<ItemDrop>();
		frostResistRingItemDrop.m_itemData.m_shared.m_name = "$jc_ring_frostresistring";
		frostResistRingItemDrop.m_itemData.m_shared.m_description = "$jc_ring_frostresistring_description";
		frostResistRingItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		frostResistRing.Crafting.Add(API.GetGemcuttersTable().name, 3);
		frostResistRing.MaximumRequiredStationLevel = 3;
		frostResistRing.RequiredItems.Add("Perfect_Blue_Socket", 5);
		frostResistRing.RequiredItems.Add("Chain", 2);
		frostResistRing.RequiredItems.Add("FreezeGland", 16);
		frostResistRing.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_frostresist_ring";
		statusEffect.m_name = frostResistRingItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = frostResistRingItemDrop.m_itemData.GetIcon();
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Frost,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		frostResistRingItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}

	/// <summary>
	/// Same pattern as the other resist rings, using the green template, guck and a poison
	/// modifier.
	/// </summary>
	private static void PoisonResistRing()
	{
		Item poisonResistRing = new Item(API.CreateRingFromTemplate("Green", Color.green), fixReference: false);
		ItemDrop poisonResistRingItemDrop = poisonResistRing.Prefab.GetComponent<ItemDrop>();
		poisonResistRingItemDrop.m_itemData.m_shared.m_name = "$jc_ring_poisonresistring";
		poisonResistRingItemDrop.m_itemData.m_shared.m_description = "$jc_ring_poisonresistring_description";
		poisonResistRingItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		poisonResistRing.Crafting.Add(API.GetGemcuttersTable().name, 3);
		poisonResistRing.MaximumRequiredStationLevel = 3;
		poisonResistRing.RequiredItems.Add("Perfect_Green_Socket", 5);
		poisonResistRing.RequiredItems.Add("Chain", 2);
		poisonResistRing.RequiredItems.Add("Guck", 16);
		poisonResistRing.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_poisonresist_ring";
		statusEffect.m_name = poisonResistRingItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = poisonResistRingItemDrop.m_itemData.GetIcon();
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Poison,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		poisonResistRingItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}

	/// <summary>
	/// Builds the blue necklace like the Dvergr ring. After Functions.StatsSetup.DvergrNecklace
	/// runs, it also writes the regen setting straight into the shared eitr regen modifier.
	/// </summary>
	private static void DvergrNecklace()
	{
		Item dvergrNecklace = new Item(API.CreateNecklaceFromTemplate("Blue", Color.blue), fixReference: false);
		ItemDrop dvergrNecklaceItemDrop = dvergrNecklace.Prefab.GetComponent<ItemDrop>();
		dvergrNecklaceItemDrop.m_itemData.m_shared.m_name = "$jc_necklace_dvergrnecklace";
		dvergrNecklaceItemDrop.m_itemData.m_shared.m_description = "$jc_necklace_dvergrnecklace_description";
		dvergrNecklaceItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		string key = Localization.instance.Localize("$jc_necklace_dvergrnecklace").Trim();
		_dvergrNecklaceEitrRegen = Plugin._Instance.config(key, "Eitr Regen", 0.25f, new ConfigDescription("Dvergr necklace eitr regen.", new AcceptableValueRange<float>(0f, 1f)), synced: true);
		Functions.StatsSetup.DvergrNecklace(dvergrNecklaceItemDrop);
		// Placed after the StatsSetup call, so this value overrides anything that call set on this
		// field. With the default, the modifier becomes 0.25.
		dvergrNecklaceItemDrop.m_itemData.m_shared.m_eitrRegenModifier = _dvergrNecklaceEitrRegen.Value;
		_dvergrNecklaceEitrRegen.SettingChanged += (_, _) => dvergrNecklaceItemDrop.m_itemData.m_shared.m_eitrRegenModifier = _dvergrNecklaceEitrRegen.Value;
		
		dvergrNecklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
		dvergrNecklace.MaximumRequiredStationLevel = 3;
		dvergrNecklace.RequiredItems.Add("Perfect_Blue_Socket", 5);
		dvergrNecklace.RequiredItems.Add("Chain", 2);
		dvergrNecklace.Configurable = Configurability.Recipe;
		
	}

	/// <summary>
	/// Necklace twin of the fire ring, with the same cost and VeryResistant fire modifier under its
	/// own effect name.
	/// </summary>
	private static void FireResistNecklace()
	{
		Item fireResistNecklace = new Item(API.CreateNecklaceFromTemplate("Red", Color.red), fixReference: false);
		ItemDrop fireResistNecklaceItemDrop = fireResistNecklace.Prefab.GetComponent<ItemDrop>();
		fireResistNecklaceItemDrop.m_itemData.m_shared.m_name = "$jc_necklace_fireresistnecklace";
		fireResistNecklaceItemDrop.m_itemData.m_shared.m_description = "$jc_necklace_fireresistnecklace_description";
		fireResistNecklaceItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		fireResistNecklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
		fireResistNecklace.MaximumRequiredStationLevel = 3;
		fireResistNecklace.RequiredItems.Add("Perfect_Red_Socket", 5);
		fireResistNecklace.RequiredItems.Add("Chain", 2);
		fireResistNecklace.RequiredItems.Add("TrophySurtling", 1);
		fireResistNecklace.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_fireresist_necklace";
		statusEffect.m_name = fireResistNecklaceItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = fireResistNecklaceItemDrop.m_itemData.GetIcon();
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Fire,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		fireResistNecklaceItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}

	/// <summary>
	/// Necklace twin of the frost ring, with the same blue socket and freeze gland cost and a frost
	/// modifier under its own effect name.
	/// </summary>
	private static void FrostResistNecklace()
	{
		Item frostResistNecklace = new Item(API.CreateNecklaceFromTemplate("Cyan", Color.cyan), fixReference: false);
		ItemDrop frostResistNecklaceItemDrop = frostResistNecklace.Prefab.GetComponent<ItemDrop>();
		frostResistNecklaceItemDrop.m_itemData.m_shared.m_name = "$jc_necklace_frostresistnecklace";
		frostResistNecklaceItemDrop.m_itemData.m_shared.m_description = "$jc_necklace_frostresistnecklace_description";
		frostResistNecklaceItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		frostResistNecklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
		frostResistNecklace.MaximumRequiredStationLevel = 3;
		frostResistNecklace.RequiredItems.Add("Perfect_Blue_Socket", 5);
		frostResistNecklace.RequiredItems.Add("Chain", 2);
		frostResistNecklace.RequiredItems.Add("FreezeGland", 16);
		frostResistNecklace.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_frostresist_necklace";
		statusEffect.m_name = frostResistNecklaceItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = frostResistNecklaceItemDrop.m_itemData.GetIcon();
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Frost,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		frostResistNecklaceItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}

	/// <summary>
	/// Necklace twin of the poison ring, with the same green socket and guck cost and a poison
	/// modifier under its own effect name.
	/// </summary>
	private static void PoisonResistNecklace()
	{
		Item poisonResistNecklace = new Item(API.CreateNecklaceFromTemplate("Green", Color.green), fixReference: false);
		ItemDrop poisonResistNecklaceItemDrop = poisonResistNecklace.Prefab.GetComponent<ItemDrop>();
		poisonResistNecklaceItemDrop.m_itemData.m_shared.m_name = "$jc_necklace_poisonresistnecklace";
		poisonResistNecklaceItemDrop.m_itemData.m_shared.m_description = "$jc_necklace_poisonresistnecklace_description";
		poisonResistNecklaceItemDrop.m_itemData.m_shared.m_maxQuality = 1;
		poisonResistNecklace.Crafting.Add(API.GetGemcuttersTable().name, 3);
		poisonResistNecklace.MaximumRequiredStationLevel = 3;
		poisonResistNecklace.RequiredItems.Add("Perfect_Green_Socket", 5);
		poisonResistNecklace.RequiredItems.Add("Chain", 2);
		poisonResistNecklace.RequiredItems.Add("Guck", 16);
		poisonResistNecklace.Configurable = Configurability.Recipe;
		SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
		statusEffect.name = "bmp_poisonresist_necklace";
		statusEffect.m_name = poisonResistNecklaceItemDrop.m_itemData.m_shared.m_name;
		statusEffect.m_icon = poisonResistNecklaceItemDrop.m_itemData.GetIcon();
		statusEffect.m_mods = new List<HitData.DamageModPair>()
		{
			new HitData.DamageModPair()
			{
				m_type = HitData.DamageType.Poison,
				m_modifier = HitData.DamageModifier.VeryResistant,
			},
		};
		poisonResistNecklaceItemDrop.m_itemData.m_shared.m_equipStatusEffect = statusEffect;
	}
}
