/*
 * Registers the loaded prefabs as items in the game's ObjectDB and attaches their status effects.
 * Init runs each item step in a fixed order, but only when Helper.ObjectDBAwake() passes. Each
 * step adds a prefab from PrefabSetup through Helper.AddClonedObject, applies stats through
 * StatsSetup where a method exists, and creates status effects as ScriptableObjects. Effects whose
 * values come from configuration set the current value once and also subscribe to the setting's
 * SettingChanged event, so live edits reach the same instance held in the item's shared data.
 * Every attached effect then goes through RegisterStatusEffects so ObjectDB can look it up.
 */
using MagicPlugin.SE;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions;

public static class RegisterPrefabsToObjectDB
{
	/// <summary>
	/// Read on every access, so each step uses whatever ObjectDB.instance is at that moment rather
	/// than a cached reference.
	/// </summary>
	private static ObjectDB _objectDB => ObjectDB.instance;

	/// <summary>
	/// Requires PrefabSetup.Init to have run first. Each call creates new status effect instances
	/// and adds another handler to each config event. Handlers from earlier calls keep writing to
	/// the instances those calls created.
	/// </summary>
	public static void Init()
	{
		// When the check fails nothing is registered and no config handlers are attached.
		if (!Helper.ObjectDBAwake()) return;
		
		SurtlingStaff();
		EikthyrStaff();
		LightningStaff();
		HealStaff();
		ArcticStaff();
		PoisonStaff();
		NeckTotem();
		WolfTotem();
		CrystalTotem();
		YagluthsHeritage();
		ModersHeritage();
		
		PolarWolfSet();
		TrollMagicSet();
		RedWizardSet();
		
		DvergrBelt();
		ElementalistBelt();
		EitrBelt();
		HogwartsBelt();
		LightBelt();
		NecromancerBelt();
		
		Foods();

		// Runs last, and it is the only step that starts from a prefab the game provides instead
		// of one from the bundle.
		SkullTotem();
	}

	private static void SurtlingStaff()
	{
		// StatsSetup receives the ItemDrop component of the bundle prefab itself, and the call
		// comes after the prefab has been added.
		Helper.AddClonedObject(_objectDB, PrefabSetup._surtlingStaff, true);
		StatsSetup.SurtlingStaff(PrefabSetup._surtlingStaff.GetComponent<ItemDrop>());
	}

	private static void EikthyrStaff()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._eikthyrStaff, true);
		StatsSetup.EikthyrStaff(PrefabSetup._eikthyrStaff.GetComponent<ItemDrop>());
	}

	private static void LightningStaff()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._lightningStaff, true);
		StatsSetup.LightningStaff(PrefabSetup._lightningStaff.GetComponent<ItemDrop>());
	}

	private static void HealStaff()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._healStaff, true);
		StatsSetup.HealingStaff(PrefabSetup._healStaff.GetComponent<ItemDrop>());

		// One SE_HealGroup instance serves as the staff's attack effect, and all four config
		// handlers below write into it.
		SE_HealGroup statusEffect = ScriptableObject.CreateInstance<SE_HealGroup>();
		ItemDrop.ItemData.SharedData itemDataShared = PrefabSetup._healStaff.GetComponent<ItemDrop>().m_itemData.m_shared;
		// Each setting is applied twice: once right away, because SettingChanged fires only on
		// later edits, and again from the handler whenever the value changes. m_ttl follows
		// _healStaffCooldown, so a setting of 30 gives m_ttl = 30.
		ConfigSetup._healStaffCooldown.SettingChanged += (_, _) =>
		{
			statusEffect.m_ttl = ConfigSetup._healStaffCooldown.Value;
		};
		statusEffect.m_ttl = ConfigSetup._healStaffCooldown.Value;
		ConfigSetup._healOverTime.SettingChanged += (_, _) =>
		{
			statusEffect.SetHealthOverTime(ConfigSetup._healOverTime.Value);
		};
		statusEffect.SetHealthOverTime(ConfigSetup._healOverTime.Value);
		ConfigSetup._healOverTimeDuration.SettingChanged += (_, _) =>
		{
			statusEffect.SetHealthOverTimeDuration(ConfigSetup._healOverTimeDuration.Value);
		};
		statusEffect.SetHealthOverTimeDuration(ConfigSetup._healOverTimeDuration.Value);
		ConfigSetup._healOverTimeInterval.SettingChanged += (_, _) =>
		{
			statusEffect.SetHealthOverTimeInterval(ConfigSetup._healOverTimeInterval.Value);
		};
		statusEffect.SetHealthOverTimeInterval(ConfigSetup._healOverTimeInterval.Value);
		// Assigned only after all four values are set, then registered so ObjectDB can resolve the
		// effect.
		itemDataShared.m_attackStatusEffect = statusEffect;
		RegisterStatusEffects(itemDataShared.m_attackStatusEffect);
	}

	private static void ArcticStaff()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._arcticStaff, true);
		StatsSetup.ArcticStaff(PrefabSetup._arcticStaff.GetComponent<ItemDrop>());
	}

	private static void PoisonStaff()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._poisonStaff, true);
		StatsSetup.PoisonStaff(PrefabSetup._poisonStaff.GetComponent<ItemDrop>());
	}

	private static void NeckTotem()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._neckTotem, true);
		ItemDrop itemDrop = PrefabSetup._neckTotem.GetComponent<ItemDrop>();
		StatsSetup.NeckTotem(itemDrop);
		// Read after StatsSetup.NeckTotem, so whatever attack effect that call leaves on the
		// shared data is what gets registered; a null effect is skipped.
		RegisterStatusEffects(itemDrop.m_itemData.m_shared.m_attackStatusEffect);
	}

	private static void WolfTotem()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._wolfTotem, true);
		ItemDrop itemDrop = PrefabSetup._wolfTotem.GetComponent<ItemDrop>();
		StatsSetup.WolfTotem(itemDrop);
		RegisterStatusEffects(itemDrop.m_itemData.m_shared.m_attackStatusEffect);
	}

	private static void CrystalTotem()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._crystalTotem, true);
		ItemDrop itemDrop = PrefabSetup._crystalTotem.GetComponent<ItemDrop>();
		StatsSetup.CrystalTotem(itemDrop);
		RegisterStatusEffects(itemDrop.m_itemData.m_shared.m_attackStatusEffect);
	}

	private static void YagluthsHeritage()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._yagluthsInheritence, true);
		StatsSetup.YagluthsHeritage(PrefabSetup._yagluthsInheritence.GetComponent<ItemDrop>());
	}

	private static void ModersHeritage()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._modersInheritance, true);
		StatsSetup.ModersHeritage(PrefabSetup._modersInheritance.GetComponent<ItemDrop>());
	}

	private static void PolarWolfSet()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._polarwolfHood, true);
		ItemDrop.ItemData itemData = PrefabSetup._polarwolfHood.GetComponent<ItemDrop>().m_itemData;
		// One SE_ArcticBuff is shared by the hood, chest, legs and _cultistCape, so changing
		// _arcticBuffEitrRegen updates the buff for all four at once. Its icon is taken from the
		// hood.
		SE_ArcticBuff arcticBuff = ScriptableObject.CreateInstance<SE_ArcticBuff>();
		arcticBuff.m_icon = itemData.GetIcon();
		itemData.m_shared.m_setStatusEffect = arcticBuff;
		ConfigSetup._arcticBuffEitrRegen.SettingChanged += (_, _) =>
		{
			arcticBuff.SetEitrRegen(ConfigSetup._arcticBuffEitrRegen.Value);
		};
		arcticBuff.SetEitrRegen(ConfigSetup._arcticBuffEitrRegen.Value);
		// RegisterStatusEffects is called for every piece with this same instance. After the first
		// add, the later calls add nothing as long as GetStatusEffect finds the effect by its name
		// hash.
		RegisterStatusEffects(itemData.m_shared.m_setStatusEffect);

		Helper.AddClonedObject(_objectDB, PrefabSetup._polarwolfChest, true);
		ItemDrop.ItemData polarwolfChest = PrefabSetup._polarwolfChest.GetComponent<ItemDrop>().m_itemData;
		polarwolfChest.m_shared.m_setStatusEffect = arcticBuff;
		RegisterStatusEffects(polarwolfChest.m_shared.m_setStatusEffect);

		Helper.AddClonedObject(_objectDB, PrefabSetup._polarwolfLegs, true);
		ItemDrop.ItemData polarwolfLegs = PrefabSetup._polarwolfLegs.GetComponent<ItemDrop>().m_itemData;
		polarwolfLegs.m_shared.m_setStatusEffect = arcticBuff;
		RegisterStatusEffects(polarwolfLegs.m_shared.m_setStatusEffect);

		// The cultist cape joins this set: its set effect is the same arctic buff object, not a
		// copy.
		Helper.AddClonedObject(_objectDB, PrefabSetup._cultistCape, true);
		ItemDrop.ItemData polarwolfCape = PrefabSetup._cultistCape.GetComponent<ItemDrop>().m_itemData;
		polarwolfCape.m_shared.m_setStatusEffect = arcticBuff;
		RegisterStatusEffects(polarwolfCape.m_shared.m_setStatusEffect);
	}

	private static void TrollMagicSet()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._trollMagicHood, true);
		ItemDrop.ItemData itemData = PrefabSetup._trollMagicHood.GetComponent<ItemDrop>().m_itemData;
		// Same pattern as the polar wolf set, with two pieces: hood and cape share one
		// SE_ForestMagic, and it reuses the hood's icon.
		SE_ForestMagic forestMagic = ScriptableObject.CreateInstance<SE_ForestMagic>();
		forestMagic.m_icon = itemData.GetIcon();
		itemData.m_shared.m_setStatusEffect = forestMagic;
		ConfigSetup._forestMagicEitrRegen.SettingChanged += (_, _) =>
		{
			forestMagic.SetEitrRegen(ConfigSetup._forestMagicEitrRegen.Value);
		};
		forestMagic.SetEitrRegen(ConfigSetup._forestMagicEitrRegen.Value);
		RegisterStatusEffects(itemData.m_shared.m_setStatusEffect);

		Helper.AddClonedObject(_objectDB, PrefabSetup._trollMagicCape, true);
		ItemDrop.ItemData cape = PrefabSetup._trollMagicCape.GetComponent<ItemDrop>().m_itemData;
		cape.m_shared.m_setStatusEffect = forestMagic;
		RegisterStatusEffects(cape.m_shared.m_setStatusEffect);
	}

	private static void RedWizardSet()
	{
		// Only registers the four pieces; no set effect is created or assigned here.
		Helper.AddClonedObject(_objectDB, PrefabSetup._redWizardHelm, true);
		Helper.AddClonedObject(_objectDB, PrefabSetup._redWizardChest, true);
		Helper.AddClonedObject(_objectDB, PrefabSetup._redWizardLegs, true);
		Helper.AddClonedObject(_objectDB, PrefabSetup._redWizardCape, true);
	}

	private static void DvergrBelt()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._dvergrBelt, true);
		// Belts use m_equipStatusEffect, which comes from the item on its own, not the
		// m_setStatusEffect that the armour sets use. The effect reuses the belt's icon.
		SE_Dvergr statusEffect = ScriptableObject.CreateInstance<SE_Dvergr>();
		ItemDrop.ItemData itemData = PrefabSetup._dvergrBelt.GetComponent<ItemDrop>().m_itemData;
		statusEffect.m_icon = itemData.GetIcon();
		ConfigSetup._dvergrBeltBonus.SettingChanged += (_, _) =>
		{
			statusEffect.SetEitrRegen(ConfigSetup._dvergrBeltBonus.Value);
		};
		statusEffect.SetEitrRegen(ConfigSetup._dvergrBeltBonus.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		RegisterStatusEffects(itemData.m_shared.m_equipStatusEffect);
	}

	private static void EitrBelt()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._eitrBelt, true);
		SE_EitrBelt statusEffect = ScriptableObject.CreateInstance<SE_EitrBelt>();
		ItemDrop.ItemData itemData = PrefabSetup._eitrBelt.GetComponent<ItemDrop>().m_itemData;
		statusEffect.m_icon = itemData.GetIcon();
		// This belt's setting goes to SetEitr rather than an eitr regen setter like the Dvergr
		// belt.
		ConfigSetup._eitrBeltEitrBonus.SettingChanged += (_, _) =>
		{
			statusEffect.SetEitr(ConfigSetup._eitrBeltEitrBonus.Value);
		};
		statusEffect.SetEitr(ConfigSetup._eitrBeltEitrBonus.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		RegisterStatusEffects(itemData.m_shared.m_equipStatusEffect);
	}

	private static void ElementalistBelt()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._elementalistBelt, true);
		SE_Elementalist statusEffect = ScriptableObject.CreateInstance<SE_Elementalist>();
		ItemDrop.ItemData itemData = PrefabSetup._elementalistBelt.GetComponent<ItemDrop>().m_itemData;
		statusEffect.m_icon = itemData.GetIcon();
		ConfigSetup._elementalistBeltBonus.SettingChanged += (_, _) =>
		{
			statusEffect.SetElementalMagic(ConfigSetup._elementalistBeltBonus.Value);
		};
		statusEffect.SetElementalMagic(ConfigSetup._elementalistBeltBonus.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		RegisterStatusEffects(itemData.m_shared.m_equipStatusEffect);
	}

	private static void HogwartsBelt()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._hogwartsBelt, true);
		SE_Hogwarts statusEffect = ScriptableObject.CreateInstance<SE_Hogwarts>();
		ItemDrop.ItemData itemData = PrefabSetup._hogwartsBelt.GetComponent<ItemDrop>().m_itemData;
		statusEffect.m_icon = itemData.GetIcon();
		ConfigSetup._hogwartsBeltBonus.SettingChanged += (_, _) =>
		{
			// Here the setting is applied as a damage multiplier, not as a regen or skill value
			// like the other belts.
			statusEffect.SetDamageMultiplier(ConfigSetup._hogwartsBeltBonus.Value);
		};
		statusEffect.SetDamageMultiplier(ConfigSetup._hogwartsBeltBonus.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		RegisterStatusEffects(itemData.m_shared.m_equipStatusEffect);
	}

	private static void LightBelt()
	{
		// Registered with no status effect attached.
		Helper.AddClonedObject(_objectDB, PrefabSetup._lightBelt, true);
	}

	private static void NecromancerBelt()
	{
		Helper.AddClonedObject(_objectDB, PrefabSetup._necromancerBelt, true);
		SE_Necromancer statusEffect = ScriptableObject.CreateInstance<SE_Necromancer>();
		ItemDrop.ItemData itemData = PrefabSetup._necromancerBelt.GetComponent<ItemDrop>().m_itemData;
		statusEffect.m_icon = itemData.GetIcon();
		ConfigSetup._necromancerBeltBonus.SettingChanged += (_, _) =>
		{
			statusEffect.SetBloodMagic(ConfigSetup._necromancerBeltBonus.Value);
		};
		statusEffect.SetBloodMagic(ConfigSetup._necromancerBeltBonus.Value);
		itemData.m_shared.m_equipStatusEffect = statusEffect;
		RegisterStatusEffects(itemData.m_shared.m_equipStatusEffect);
	}
	
	private static void Foods()
	{
		// Each food is added first, then its ItemDrop is passed to the matching StatsSetup method;
		// none of them gets a status effect registered here.
		Helper.AddClonedObject(_objectDB, PrefabSetup._mushroomJam, true);
		StatsSetup.MushroomJam(PrefabSetup._mushroomJam.GetComponent<ItemDrop>());
		
		Helper.AddClonedObject(_objectDB, PrefabSetup._sautedMeatMushroom, true);
		StatsSetup.SautedMeatMushroom(PrefabSetup._sautedMeatMushroom.GetComponent<ItemDrop>());

		Helper.AddClonedObject(_objectDB, PrefabSetup._mushroomPie, true);
		StatsSetup.MushroomPie(PrefabSetup._mushroomPie.GetComponent<ItemDrop>());

		Helper.AddClonedObject(_objectDB, PrefabSetup._mountainSoup, true);
		StatsSetup.MountainSoup(PrefabSetup._mountainSoup.GetComponent<ItemDrop>());

		Helper.AddClonedObject(_objectDB, PrefabSetup._mountainStew, true);
		StatsSetup.MountainStew(PrefabSetup._mountainStew.GetComponent<ItemDrop>());
	}

	private static void SkullTotem()
	{
		// Clones the game's StaffSkeleton prefab under the name BMP_SkullTotem and stores it in
		// PrefabSetup._skullTotem, which PrefabSetup.Init leaves unset. The game's ObjectDB must
		// already hold StaffSkeleton.
		PrefabSetup._skullTotem = Helper.CloneItem(_objectDB.GetItemPrefab("StaffSkeleton"), "BMP_SkullTotem");
		ItemDrop itemDrop = PrefabSetup._skullTotem.GetComponent<ItemDrop>();
		// Name, description, icon and projectile are changed before AddClonedObject, so the
		// registered item already carries them. The $-prefixed strings are localisation keys.
		itemDrop.m_itemData.m_shared.m_name = "$bmp_skulltotem";
		itemDrop.m_itemData.m_shared.m_description = "$bmp_skulltotem_description";
		// Replaces the icon array with a single sprite loaded from the bundle.
		itemDrop.m_itemData.m_shared.m_icons = new []{ PrefabSetup._skullTotemIcon };
		itemDrop.m_itemData.m_shared.m_attack.m_attackProjectile = PrefabSetup._skullTotemProjectile;
		
		Helper.AddClonedObject(_objectDB, PrefabSetup._skullTotem, true);
		StatsSetup.SkullTotem(itemDrop);
		RegisterStatusEffects(itemDrop.m_itemData.m_shared.m_attackStatusEffect);
	}

	/// <summary>
	/// Accepts null for items without an effect. The add happens only when GetStatusEffect returns
	/// nothing for the effect's name hash. The ! relies on Unity's object-to-bool conversion, which
	/// gives false for a null or destroyed object.
	/// </summary>
	private static void RegisterStatusEffects(StatusEffect? statusEffect)
	{
		if (statusEffect is not null &&
		    !_objectDB.GetStatusEffect(statusEffect.name.GetStableHashCode()))
			_objectDB.m_StatusEffects.Add(statusEffect);
	}
}
