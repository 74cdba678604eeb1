/*
 * Registers the plug-in's magic books, earring, belts, heal staff and friendly slimes from the
 * asset bundle in _magicBundle. It also attaches status effects or stats whose numbers come from
 * ConfigSetup entries, so the bundle and those entries must exist before any of these methods run.
 * EquipEffect and Slime share one pattern: apply the setting once at once, then subscribe to
 * SettingChanged so later edits rewrite the same instance already attached to the item. HealStaff
 * follows that pattern by hand for its four settings. An effect is created once per registration,
 * so a live config change needs no re-registration.
 */
using System;
using BepInEx.Configuration;
using ItemManager;
using MagicPlugin.SE;
using UnityEngine;

namespace MagicPlugin.Functions;

public static partial class PrefabsSetup
{
	/// <summary>
	/// The polar wolf and black forest sets with their set effects.
	/// </summary>
	private static void Armors()
	{
		ArmorSetup.Init();
	}

	private static void BeginnersBook()
	{
		// Only the prefab and its equip effect are set up here; no crafting requirements are added
		// for this book.
		Item item = new(_magicBundle, "BMP_BeginnersMagicBook");
		// Editing the setting from 10 to 25 fires SettingChanged, which calls SetEitr(25) on the
		// instance already stored as the book's equip effect.
		EquipEffect<SE_BeginnersMagicBook>(item, ConfigSetup._beginnersBookEitr, (se, eitr) => se.SetEitr(eitr));
	}

	private static void AdvanceBook()
	{
		Item item = new(_magicBundle, "BMP_AdvanceMagicBook");
		EquipEffect<SE_AdvanceMagicBook>(item, ConfigSetup._advanceBookEitr, (se, eitr) => se.SetEitr(eitr));
	}

	private static void DruidsTome()
	{
		Item item = new(_magicBundle, "BMP_DruidsTome");
		// EquipEffect returns the effect so it can be named here; both AddEitr items get distinct
		// fixed names.
		EquipEffect<AddEitr>(item, ConfigSetup._druidsTomeEitr, (se, eitr) => se.SetEitr(eitr)).name = "bmp_druidstome";
	}

	private static void EitrEarring()
	{
		Item item = new(_magicBundle, "BMP_Eitr_Earring");
		EquipEffect<AddEitr>(item, ConfigSetup._eitrEarringEitr, (se, eitr) => se.SetEitr(eitr)).name = "bmp_eitr_earring";
	}

	private static void EitrBelt()
	{
		Item item = new(_magicBundle, "BMP_EitrBelt");
		// The ArtisanTable recipe needs station level 1.
		item.Crafting.Add(CraftingTable.ArtisanTable, 1);
		item.RequiredItems.Add("Thunderstone", 6);
		item.RequiredItems.Add("AmberPearl", 10);
		item.RequiredItems.Add("BlackMetal", 12);
		item.RequiredItems.Add("Eitr", 18);

		// These are the upgrade costs, separate from the first-craft costs above.
		item.RequiredUpgradeItems.Add("Softtissue", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 6);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 9);
		item.RequiredUpgradeItems.Add("Iron", 12);

		// ItemManager exposes only the recipe as configuration; the belt's bonus comes from
		// ConfigSetup instead.
		item.Configurable = Configurability.Recipe;
		EquipEffect<SE_EitrBelt>(item, ConfigSetup._eitrBeltEitrBonus, (se, eitr) => se.SetEitr(eitr));
	}

	private static void ElementalistBelt()
	{
		Item item = new(_magicBundle, "BMP_ElementalistBelt");
		item.Crafting.Add(CraftingTable.ArtisanTable, 1);
		item.RequiredItems.Add("Thunderstone", 6);
		item.RequiredItems.Add("Ruby", 10);
		item.RequiredItems.Add("BlackMetal", 12);
		item.RequiredItems.Add("ElderBark", 18);

		item.RequiredUpgradeItems.Add("FreezeGland", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 6);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 9);
		item.RequiredUpgradeItems.Add("Iron", 12);

		item.Configurable = Configurability.Recipe;
		// The setting feeds SetElementalMagic rather than an eitr amount.
		EquipEffect<Elementalist>(item, ConfigSetup._elementalistBeltBonus, (se, bonus) => se.SetElementalMagic(bonus));
	}

	/// <summary>
	/// Its effect is named "bmp_hogwarts", which ItemDataPatch looks for to multiply the wearer's
	/// elemental damage.
	/// </summary>
	private static void HogwartsBelt()
	{
		Item item = new(_magicBundle, "BMP_HogwartsBelt");
		item.Crafting.Add(CraftingTable.ArtisanTable, 1);
		item.RequiredItems.Add("Thunderstone", 6);
		item.RequiredItems.Add("Ruby", 10);
		item.RequiredItems.Add("BlackMetal", 12);
		item.RequiredItems.Add("Eitr", 18);

		item.RequiredUpgradeItems.Add("Softtissue", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 6);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 9);
		item.RequiredUpgradeItems.Add("Iron", 12);

		item.Configurable = Configurability.Recipe;
		// The setting is passed on as a damage multiplier.
		EquipEffect<Hogwarts>(item, ConfigSetup._hogwartsBeltBonus, (se, multiplier) => se.SetDamageMultiplier(multiplier));
	}

	private static void NecromancerBelt()
	{
		Item item = new(_magicBundle, "BMP_NecromancerBelt");
		item.Crafting.Add(CraftingTable.ArtisanTable, 1);
		item.RequiredItems.Add("YmirRemains", 6);
		item.RequiredItems.Add("Eitr", 10);
		item.RequiredItems.Add("BlackMetal", 12);
		item.RequiredItems.Add("YggdrasilWood", 18);

		item.RequiredUpgradeItems.Add("Softtissue", 5);
		item.RequiredUpgradeItems.Add("BlackMetal", 6);
		item.RequiredUpgradeItems.Add("YggdrasilWood", 9);
		item.RequiredUpgradeItems.Add("Iron", 12);

		item.Configurable = Configurability.Recipe;
		// The setting feeds SetBloodMagic.
		EquipEffect<Necromancer>(item, ConfigSetup._necromancerBeltBonus, (se, bonus) => se.SetBloodMagic(bonus));
	}

	/// <summary>
	/// The staff's attack effect heals over time; its lifetime is the heal cooldown, and its name
	/// "healstaff_cooldown" is what AttackPatch checks before raising BloodMagic.
	/// </summary>
	private static void HealStaff()
	{
		Item item = new(_magicBundle, "BMP_HealStaff");
		// The first craft needs the Forge at level 4.
		item.Crafting.Add(CraftingTable.Forge, 4);
		item.RequiredItems.Add("AncientSeed", 10);
		item.RequiredItems.Add("Guck", 16);
		item.RequiredItems.Add("Iron", 12);
		item.RequiredItems.Add("ElderBark", 10);

		item.RequiredUpgradeItems.Add("Guck", 8);
		item.RequiredUpgradeItems.Add("Iron", 6);
		item.RequiredUpgradeItems.Add("ElderBark", 5);
		// This caps at 7 the forge level that higher upgrades ask for.
		item.MaximumRequiredStationLevel = 7;

		item.Configurable = Configurability.Recipe;
		// The area prefab is registered alongside the staff.
		PrefabManager.RegisterPrefab(_magicBundle, "BMP_Staff_Heal_AOE");

		// One HealGroup instance is shared by every staff. Each setting below is applied once
		// right away, because a subscription alone would not fire until the value first changes.
		HealGroup statusEffect = ScriptableObject.CreateInstance<HealGroup>();
		ConfigSetup._healStaffCooldown.SettingChanged += (_, _) => statusEffect.m_ttl = ConfigSetup._healStaffCooldown.Value;
		statusEffect.m_ttl = ConfigSetup._healStaffCooldown.Value;
		ConfigSetup._healOverTime.SettingChanged += (_, _) => statusEffect.SetHealthOverTime(ConfigSetup._healOverTime.Value);
		statusEffect.SetHealthOverTime(ConfigSetup._healOverTime.Value);
		ConfigSetup._healOverTimeDuration.SettingChanged += (_, _) => statusEffect.SetHealthOverTimeDuration(ConfigSetup._healOverTimeDuration.Value);
		statusEffect.SetHealthOverTimeDuration(ConfigSetup._healOverTimeDuration.Value);
		ConfigSetup._healOverTimeInterval.SettingChanged += (_, _) => statusEffect.SetHealthOverTimeInterval(ConfigSetup._healOverTimeInterval.Value);
		statusEffect.SetHealthOverTimeInterval(ConfigSetup._healOverTimeInterval.Value);
		// It goes in as the attack effect, not the equip effect, so it comes with using the staff.
		item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_attackStatusEffect = statusEffect;
	}

	/// <summary>
	/// The name segment builds the prefab names BMP_FierySlime_Friendly and
	/// BMP_FierySlime_Attack_AOE.
	/// </summary>
	private static void FierySlime() => Slime("FierySlime", ConfigSetup._fierySlimeHealth, ConfigSetup._fierySlimeAoe,
		(shared, damage) => shared.m_damages.m_fire = damage);

	/// <summary>
	/// The frosty slime's prefabs use the segment IcycleSlime, so its names are
	/// BMP_IcycleSlime_Friendly and BMP_IcycleSlime_Attack_AOE.
	/// </summary>
	private static void FrostySlime() => Slime("IcycleSlime", ConfigSetup._frostySlimeHealth, ConfigSetup._frostySlimeAoe,
		(shared, damage) => shared.m_damages.m_frost = damage);

	private static void LightningSlime() => Slime("LightningSlime", ConfigSetup._lightningSlimeHealth, ConfigSetup._lightningSlimeAoe,
		(shared, damage) => shared.m_damages.m_lightning = damage);

	private static void ToxicSlime() => Slime("ToxicSlime", ConfigSetup._toxicSlimeHealth, ConfigSetup._toxicSlimeAoe,
		(shared, damage) => shared.m_damages.m_poison = damage);

	/// <summary>
	/// Registers the friendly slime and its breath attack; the slime's health and the breath's
	/// damage follow their settings.
	/// </summary>
	private static void Slime(string name, ConfigEntry<float> health, ConfigEntry<float> breath,
		Action<ItemDrop.ItemData.SharedData, float> setBreathDamage)
	{
		// The health setting writes m_health on the registered prefab's Humanoid.
		Humanoid slime = PrefabManager.RegisterPrefab(_magicBundle, $"BMP_{name}_Friendly").GetComponent<Humanoid>();
		// The breath's damage lives on the attack prefab's shared item data, and setBreathDamage
		// writes just one damage type into it.
		ItemDrop.ItemData.SharedData attack = PrefabManager.RegisterPrefab(_magicBundle, $"BMP_{name}_Attack_AOE")
			.GetComponent<ItemDrop>().m_itemData.m_shared;
		health.SettingChanged += (_, _) => slime.m_health = health.Value;
		slime.m_health = health.Value;
		breath.SettingChanged += (_, _) => setBreathDamage(attack, breath.Value);
		setBreathDamage(attack, breath.Value);
	}

	/// <summary>
	/// Gives the item an equip status effect with the item's icon, kept in step with its setting.
	/// </summary>
	private static T EquipEffect<T>(Item item, ConfigEntry<float> setting, Action<T, float> apply) where T : StatusEffect
	{
		// The effect is built from the item prefab that ItemManager loaded, and it takes that
		// item's icon.
		ItemDrop.ItemData itemData = item.Prefab.GetComponent<ItemDrop>().m_itemData;
		T statusEffect = ScriptableObject.CreateInstance<T>();
		statusEffect.m_icon = itemData.GetIcon();
		setting.SettingChanged += (_, _) => apply(statusEffect, setting.Value);
		// It is applied once now and again on every SettingChanged, always on this same instance.
		apply(statusEffect, setting.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		// The effect is returned so callers can set a name on it.
		return statusEffect;
	}
}
