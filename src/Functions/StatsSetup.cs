/*
 * Writes config values into shared item data: damage amounts, attack eitr and stamina costs, eitr
 * regen, and equip or attack status effects. Scepters go through Scepter and SetCost, which choose
 * the cost pool. The two heritage weapons go through Heritage, which also touches a bundle
 * prefab's Aoe and a cooldown effect from ObjectDB. Armour pieces go through Armour. Most values
 * are read only when a method is called, so they change only on the next call. The flat armour
 * eitr bonus is the exception, since its effect stays subscribed to its setting.
 */
using System;
using BepInEx.Configuration;
using MagicPlugin.SE;
using UnityEngine;

namespace MagicPlugin.Functions;

/// <summary>
/// Applies ConfigSetup's item settings to the items' shared data. PrefabsSetup calls the belt,
/// scepter and heritage methods once at registration, and ItemDropPatch calls every method for
/// each matching ItemDrop that wakes in the main scene, so a second call on the same shared data
/// only sets the same values again.
/// </summary>
public static class StatsSetup
{
    /// <summary>
    /// The belt only gets an eitr regen modifier; no status effect is made for it.
    /// </summary>
    public static void DvergrBelt(ItemDrop itemDrop) =>
        itemDrop.m_itemData.m_shared.m_eitrRegenModifier = ConfigSetup._dvergrBeltBonus.Value;

    /// <summary>
    /// Each scepter passes its own primary drain, secondary drain and cost source.
    /// </summary>
    public static void FlameScepter(ItemDrop itemDrop) => Scepter(itemDrop, ConfigSetup._flameScepterMagicSourcePrimary,
        ConfigSetup._flameScepterMagicSourceSecondary, ConfigSetup._flameScepterSource);

    public static void IceScepter(ItemDrop itemDrop) => Scepter(itemDrop, ConfigSetup._iceScepterMagicSourcePrimary,
        ConfigSetup._iceScepterMagicSourceSecondary, ConfigSetup._iceScepterSource);

    public static void LightningScepter(ItemDrop itemDrop) => Scepter(itemDrop, ConfigSetup._lightningScepterMagicSourcePrimary,
        ConfigSetup._lightningScepterMagicSourceSecondary, ConfigSetup._lightningScepterSource);

    public static void ModersHeritage(ItemDrop itemDrop)
    {
        ItemDrop.ItemData.SharedData shared = itemDrop.m_itemData.m_shared;
        // Only these four damage types are overwritten; the weapon's other damage values are left
        // as they were.
        shared.m_damages.m_pierce = ConfigSetup._modersPierceDamage.Value;
        shared.m_damages.m_chop = ConfigSetup._modersChopDamage.Value;
        shared.m_damages.m_pickaxe = ConfigSetup._modersPickaxeDamage.Value;
        shared.m_damages.m_frost = ConfigSetup._modersFrostDamage.Value;
        // The bundle asset bmp_spawn_iceblast gets the range setting, and the ObjectDB effect
        // modersheritage_cooldown gets the cooldown setting.
        Heritage(shared, "bmp_spawn_iceblast", ConfigSetup._modersAoeRange, ConfigSetup._modersEitrDrain,
            ConfigSetup._modersStaminaDrain, "modersheritage_cooldown", ConfigSetup._modersCooldown);
    }

    public static void YagluthsHeritage(ItemDrop itemDrop)
    {
        ItemDrop.ItemData.SharedData shared = itemDrop.m_itemData.m_shared;
        shared.m_damages.m_blunt = ConfigSetup._yagluthBluntDamage.Value;
        shared.m_damages.m_chop = ConfigSetup._yagluthChopDamage.Value;
        shared.m_damages.m_pickaxe = ConfigSetup._yagluthPickaxeDamage.Value;
        shared.m_damages.m_fire = ConfigSetup._yagluthFireDamage.Value;
        // The same steps as the Moder weapon, using the meteor prefab and the Yagluth settings.
        Heritage(shared, "bmp_spawn_meteors", ConfigSetup._yagluthAoeRange, ConfigSetup._yagluthsEitrDrain,
            ConfigSetup._yagluthsStaminaDrain, "yagluthsheritage_cooldown", ConfigSetup._yagluthsCooldown);
    }

    /// <summary>
    /// Capes pass true and get SlowFallAndEitr; every other piece gets AddEitr.
    /// </summary>
    public static void TatteredCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._tatteredCapeEitr, ConfigSetup._tatteredCapeEitrRegen, true);
    public static void TatteredChest(ItemDrop.ItemData item) => Armour(item, ConfigSetup._tatteredChestEitr, ConfigSetup._tatteredChestEitrRegen, false);
    public static void TatteredHelm(ItemDrop.ItemData item) => Armour(item, ConfigSetup._tatteredHelmEitr, ConfigSetup._tatteredHelmEitrRegen, false);
    public static void TatteredLegs(ItemDrop.ItemData item) => Armour(item, ConfigSetup._tatteredLegsEitr, ConfigSetup._tatteredLegsEitrRegen, false);
    public static void SorcerersCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._sorcerersCapeEitr, ConfigSetup._sorcerersCapeEitrRegen, true);
    public static void SorcerersHat(ItemDrop.ItemData item) => Armour(item, ConfigSetup._sorcerersHatEitr, ConfigSetup._sorcerersHatEitrRegen, false);
    public static void SorcerersTrousers(ItemDrop.ItemData item) => Armour(item, ConfigSetup._sorcerersTrousersEitr, ConfigSetup._sorcerersTrouserEitrRegen, false);
    public static void SorcerersTunic(ItemDrop.ItemData item) => Armour(item, ConfigSetup._sorcerersTunicEitr, ConfigSetup._sorcerersTunicEitrRegen, false);
    public static void PolarWolfCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._polarWolfCapeEitr, ConfigSetup._polarWolfCapeEitrRegen, true);
    public static void PolarWolfChest(ItemDrop.ItemData item) => Armour(item, ConfigSetup._polarWolfChestEitr, ConfigSetup._polarWolfChestEitrRegen, false);
    public static void PolarWolfHood(ItemDrop.ItemData item) => Armour(item, ConfigSetup._polarWolfHoodEitr, ConfigSetup._polarWolfHoodEitrRegen, false);
    public static void PolarWolfLegs(ItemDrop.ItemData item) => Armour(item, ConfigSetup._polarWolfLegEitr, ConfigSetup._polarWolfLegsEitrRegen, false);
    public static void WarlocksCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._warlocksCapeEitr, ConfigSetup._warlockCapeEitrRegen, true);
    public static void WarlocksHood(ItemDrop.ItemData item) => Armour(item, ConfigSetup._warlocksHoodEitr, ConfigSetup._warlockHoodEitrRegen, false);
    public static void WarlocksPants(ItemDrop.ItemData item) => Armour(item, ConfigSetup._warlocksPantsEitr, ConfigSetup._warlockPantsEitrRegen, false);
    public static void WarlocksVest(ItemDrop.ItemData item) => Armour(item, ConfigSetup._warlocksVestEitr, ConfigSetup._warlockVestEitrRegen, false);
    public static void SeekerCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._seekerCapeEitr, ConfigSetup._seekerCapeEitrRegen, true);
    public static void SeekerChest(ItemDrop.ItemData item) => Armour(item, ConfigSetup._seekerChestEitr, ConfigSetup._seekerChestEitrRegen, false);
    public static void SeekerHat(ItemDrop.ItemData item) => Armour(item, ConfigSetup._seekerHatEitr, ConfigSetup._seekerHatEitrRegen, false);
    public static void SeekerLegs(ItemDrop.ItemData item) => Armour(item, ConfigSetup._seekerLegsEitr, ConfigSetup._seekerLegsEitrRegen, false);
    public static void CrimsonCape(ItemDrop.ItemData item) => Armour(item, ConfigSetup._crimsonCapeEitr, ConfigSetup._crimsonCapeEitrRegen, true);
    public static void CrimsonChest(ItemDrop.ItemData item) => Armour(item, ConfigSetup._crimsonChestEitr, ConfigSetup._crimsonChestEitrRegen, false);
    public static void CrimsonHood(ItemDrop.ItemData item) => Armour(item, ConfigSetup._crimsonHoodEitr, ConfigSetup._crimsonHoodEitrRegen, false);
    public static void CrimsonLegs(ItemDrop.ItemData item) => Armour(item, ConfigSetup._crimsonLegsEitr, ConfigSetup._crimsonLegsEitrRegen, false);

    /// <summary>
    /// Both attacks cost their drain in the chosen source: Eitr or Stamina alone, or the full
    /// amount of each for Both.
    /// </summary>
    private static void Scepter(ItemDrop itemDrop, ConfigEntry<float> primary, ConfigEntry<float> secondary, ConfigEntry<MagicSource> source)
    {
        ItemDrop.ItemData.SharedData shared = itemDrop.m_itemData.m_shared;
        // Both attacks use the same source, each with its own drain.
        SetCost(shared.m_attack, primary.Value, source.Value);
        SetCost(shared.m_secondaryAttack, secondary.Value, source.Value);
    }

    /// <summary>
    /// With drain 20: Eitr gives eitr 20 and stamina 0; Stamina gives 0 and 20; Both gives 20 and
    /// 20. Any value other than Eitr or Stamina charges both pools.
    /// </summary>
    private static void SetCost(Attack attack, float drain, MagicSource source)
    {
        attack.m_attackEitr = source == MagicSource.Stamina ? 0f : drain;
        attack.m_attackStamina = source == MagicSource.Eitr ? 0f : drain;
    }

    /// <summary>
    /// Sets the attack's drains, the radius of the shower's area prefab and the cooldown effect's
    /// duration. The cooldown effects are made when ObjectDB wakes, so before that only the rest
    /// is set.
    /// </summary>
    private static void Heritage(ItemDrop.ItemData.SharedData shared, string aoePrefab, ConfigEntry<float> aoeRange,
        ConfigEntry<float> eitrDrain, ConfigEntry<float> staminaDrain, string cooldownName, ConfigEntry<float> cooldown)
    {
        // Heritage weapons take no source setting; eitr and stamina drains are both set directly,
        // either of which may be zero.
        shared.m_attack.m_attackEitr = eitrDrain.Value;
        shared.m_attack.m_attackStamina = staminaDrain.Value;
        // This changes the prefab asset in the bundle itself, so areas spawned after this call use
        // the new radius. The prefab must exist and carry an Aoe.
        PrefabsSetup._magicBundle.LoadAsset<GameObject>(aoePrefab).GetComponent<Aoe>().m_radius = aoeRange.Value;
        // ObjectDB.instance is tested through Unity's object truth check; it is null until
        // ObjectDB has woken.
        StatusEffect cooldownEffect = ObjectDB.instance ? ObjectDB.instance.GetStatusEffect(cooldownName) : null;
        if (cooldownEffect == null) return;
        // The cooldown lives on the shared ObjectDB effect, so every weapon that uses that effect
        // sees the new length.
        cooldownEffect.m_ttl = cooldown.Value;
        shared.m_attackStatusEffect = cooldownEffect;
    }

    /// <summary>
    /// The piece's eitr regen goes on its shared data; its flat eitr bonus is held by an equip
    /// status effect (SlowFallAndEitr for capes, AddEitr for the rest) that follows the setting.
    /// The effect is made once per shared data.
    /// </summary>
    private static void Armour(ItemDrop.ItemData item, ConfigEntry<float> eitr, ConfigEntry<float> eitrRegen, bool cape)
    {
        ItemDrop.ItemData.SharedData shared = item.m_shared;
        // Regen is rewritten on every call, including repeats that stop at the next check.
        shared.m_eitrRegenModifier = eitrRegen.Value;
        // A second call on the same shared data returns here, so the effect and its SettingChanged
        // handler are made only once. Any equip effect of another type is replaced below.
        if (shared.m_equipStatusEffect is AddEitr or SlowFallAndEitr) return;
        StatusEffect statusEffect;
        Action apply;
        if (cape)
        {
            SlowFallAndEitr slowFall = ScriptableObject.CreateInstance<SlowFallAndEitr>();
            apply = () => slowFall.SetEitr(eitr.Value);
            statusEffect = slowFall;
        }
        else
        {
            AddEitr addEitr = ScriptableObject.CreateInstance<AddEitr>();
            // Only the AddEitr effect takes the item's display name; the cape effect keeps its
            // own.
            addEitr.m_name = shared.m_name;
            apply = () => addEitr.SetEitr(eitr.Value);
            statusEffect = addEitr;
        }
        // Every leading '$' is removed, so a name "$x" gives the effect name "x".
        statusEffect.name = shared.m_name.TrimStart('$');
        statusEffect.m_icon = item.GetIcon();
        // The eitr bonus follows its setting live; regen does not, and changes only when this runs
        // again.
        eitr.SettingChanged += (_, _) => apply();
        apply();
        // The effect is attached last, once its eitr value has already been applied.
        shared.m_equipStatusEffect = statusEffect;
    }
}
