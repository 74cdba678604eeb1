/*
 * Registers each staff and totem as a craftable item from the shared asset bundle. Each builder
 * sets the item's crafting station and level, the ingredients for the first craft and a smaller
 * list for each upgrade, then binds its settings under a section named after the item's localized
 * name. The entries sit in public static fields so their current values can be read elsewhere when
 * an attack or summon happens. Only the healing staff pushes its settings into a status effect
 * here and re-applies them when they change. Init must run once, after Plugin._magicBundle and
 * Plugin._Instance exist, because every builder reads both.
 */
using BepInEx;
using BepInEx.Configuration;
using MagicPlugin.SE;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions;

/// <summary>
/// Declared abstract and given only static members, so it is never instantiated; it holds the
/// setting entries and the builders that fill them.
/// </summary>
public abstract class StavesSetup
{
  /// <summary>
  /// Every entry starts as null! and is only assigned inside its item's builder, so reading .Value
  /// before Init has run throws a NullReferenceException.
  /// </summary>
  public static ConfigEntry<float> _surtlingStaffChopDamage = null!;
  public static ConfigEntry<float> _surtlingStaffAOE = null!;
  public static ConfigEntry<float> _surtlingStaffFireDamage = null!;
  public static ConfigEntry<float> _surtlingStaffMagicSource = null!;
  public static ConfigEntry<float> _surtlingStaffBluntDamage = null!;
  public static ConfigEntry<float> _surtlingStaffAttackForce = null!;

  /// <summary>
  /// Totem entries hold an HP sacrifice as a percentage, a cooldown in seconds and a magic source
  /// cost per summon, unlike the staves' per-attack damage values.
  /// </summary>
  public static ConfigEntry<float> _neckTotemHpSacrifice = null!;
  public static ConfigEntry<float> _neckTotemCooldown = null!;
  public static ConfigEntry<float> _neckTotemMagicSource = null!;

  public static ConfigEntry<float> _wolfTotemHpSacrifice = null!;
  public static ConfigEntry<float> _wolfTotemCooldown = null!;
  public static ConfigEntry<float> _wolfTotemMagicSource = null!;
  /// <summary>
  /// The only integer setting in the class; only the wolf totem has a level requirement.
  /// </summary>
  public static ConfigEntry<int> _wolfTotemLevel = null!;

  public static ConfigEntry<float> _crystalTotemHpSacrifice = null!;
  public static ConfigEntry<float> _crystalTotemCooldown = null!;
  public static ConfigEntry<float> _crystalTotemMagicSource = null!;

  /// <summary>
  /// The Eikthyr and lightning staff groups have the same keys but separate fields, so each item's
  /// section in the config is read and changed on its own.
  /// </summary>
  public static ConfigEntry<float> _eikthyrStaffPickaxeDamage = null!;
  public static ConfigEntry<float> _eikthyrStaffAOE = null!;
  public static ConfigEntry<float> _eikthyrStaffLightningDamage = null!;
  public static ConfigEntry<float> _eikthyrStaffMagicSource = null!;
  public static ConfigEntry<float> _eikthyrStaffPierceDamage = null!;
  public static ConfigEntry<float> _eikthyrStaffAttackForce = null!;

  public static ConfigEntry<float> _lightningStaffPickaxeDamage = null!;
  public static ConfigEntry<float> _lightningStaffAOE = null!;
  public static ConfigEntry<float> _lightningStaffLightningDamage = null!;
  public static ConfigEntry<float> _lightningStaffMagicSource = null!;
  public static ConfigEntry<float> _lightningStaffPierceDamage = null!;
  public static ConfigEntry<float> _lightningStaffAttackForce = null!;

  public static ConfigEntry<float> _arcticStaffFrostDamage = null!;
  public static ConfigEntry<float> _arcticStaffSpiritDamage = null!;
  public static ConfigEntry<float> _arcticStaffMagicSource = null!;
  public static ConfigEntry<float> _arcticStaffPierceDamage = null!;
  public static ConfigEntry<float> _arcticStaffAttackForce = null!;
  public static ConfigEntry<float> _arcticStaffAOE = null!;

  /// <summary>
  /// Heal Amount is the total healed over the whole duration, not the amount per tick.
  /// </summary>
  public static ConfigEntry<float> _healStaffMagicSource = null!;
  public static ConfigEntry<float> _healOverTime = null!;
  public static ConfigEntry<float> _healOverTimeDuration = null!;
  public static ConfigEntry<float> _healOverTimeInterval = null!;
  /// <summary>
  /// Private because it is only used inside HealingStaff, where it drives the status effect's
  /// m_ttl.
  /// </summary>
  private static ConfigEntry<float> _healStaffCooldown = null!;

  public static ConfigEntry<float> _poisonStaffPoisonDamage = null!;
  public static ConfigEntry<float> _poisonStaffBluntDamage = null!;
  public static ConfigEntry<float> _poisonStaffAttackForce = null!;
  public static ConfigEntry<float> _poisonStaffAOE = null!;
  public static ConfigEntry<float> _poisonStaffMagicSource = null!;

  /// <summary>
  /// The two heritage items take separate eitr and stamina drains instead of the single magic
  /// source drain the staves use.
  /// </summary>
  public static ConfigEntry<float> _modersPierceDamage = null!;
  public static ConfigEntry<float> _modersChopDamage = null!;
  public static ConfigEntry<float> _modersPickaxeDamage = null!;
  public static ConfigEntry<float> _modersFrostDamage = null!;
  public static ConfigEntry<float> _modersAoeRange = null!;
  public static ConfigEntry<float> _modersEitrDrain = null!;
  public static ConfigEntry<float> _modersStaminaDrain = null!;

  public static ConfigEntry<float> _yagluthBluntDamage = null!;
  public static ConfigEntry<float> _yagluthChopDamage = null!;
  public static ConfigEntry<float> _yagluthPickaxeDamage = null!;
  public static ConfigEntry<float> _yagluthFireDamage = null!;
  public static ConfigEntry<float> _yagluthAoeRange = null!;
  public static ConfigEntry<float> _yagluthsEitrDrain = null!;
  public static ConfigEntry<float> _yagluthsStaminaDrain = null!;

  /// <summary>
  /// Calls every builder once. The builders share no state with each other, so their order only
  /// decides the order in which items are created and settings are bound. A second call would
  /// construct every item again and reassign every field.
  /// </summary>
  public static void Init()
  {
    SurtlingStaff();
    EikthyrStaff();
    LightningStaff();
    HealingStaff();
    ArcticStaff();
    PoisonStaff();
    NeckTotem();
    WolfTotem();
    CrystalTotem();
    YagluthsHeritage();
    ModersHeritage();
  }

  /// <summary>
  /// Lowest-tier staff: forge level 1, with no cap on the required station level set here.
  /// </summary>
  private static void SurtlingStaff()
  {
    // Builds the item from the prefab named here inside the shared bundle; each later step
    // configures this one object.
    var item = new Item(Plugin._magicBundle, "BMP_SurtlingStaff");
    // The number is the station level needed for the first craft.
    item.Crafting.Add(CraftingTable.Forge, 1);
    item.RequiredItems.Add("SurtlingCore", 1);
    item.RequiredItems.Add("RoundLog", 12);
    item.RequiredItems.Add("Copper", 6);
    item.RequiredItems.Add("Coal", 6);
    // Upgrade costs are half the first-craft amounts for each ingredient except the core: 12 logs
    // become 6, 6 copper 3 and 6 coal 3.
    item.RequiredUpgradeItems.Add("RoundLog", 6);
    item.RequiredUpgradeItems.Add("Copper", 3);
    item.RequiredUpgradeItems.Add("Coal", 3);
    item.Configurable = Configurability.Recipe;

    // The localized name becomes the config section, which groups every setting bound below under
    // the item's display name. It is read after the item exists because it is derived from it.
    var localName = MagicHelper.GetLocalizedName(item);

    // BepInEx clamps a value outside the AcceptableValueRange back into it. Attack force has a
    // floor of 1, while the damage types below allow 0.
    _surtlingStaffAttackForce = Plugin._Instance.config(
      localName,
      "Attack Force",
      25f,
      new ConfigDescription("Base attack force.", new AcceptableValueRange<float>(1f, 200f))
    );

    _surtlingStaffBluntDamage = Plugin._Instance.config(
      localName,
      "Blunt Damage",
      24f,
      new ConfigDescription("Base blunt damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    // A lower bound of 0 here is what makes turning tree damage off possible; a range starting at
    // 1 would clamp 0 away.
    _surtlingStaffChopDamage = Plugin._Instance.config(
      localName,
      "Chop Damage",
      24f,
      new ConfigDescription(
        "Base chop damage.\nScaled by Woodcutting's level\nSet to 0 to disable damage to trees",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _surtlingStaffFireDamage = Plugin._Instance.config(
      localName,
      "Fire Damage",
      32f,
      new ConfigDescription(
        "Base fire damage.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    // The drain range starts at 10, so no staff attack can be made free through this setting; a
    // value of 5 is clamped to 10.
    _surtlingStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      15f,
      new ConfigDescription(
        "Base magic source drain per attack.\nYou can set it to use either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // The AOE range is kept between 1 and 5, with 3 as the default shared by all the projectile
    // staves.
    _surtlingStaffAOE = Plugin._Instance.config(
      localName,
      "AOE Range",
      3f,
      new ConfigDescription(
        "Projectiles aoe range.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(1f, 5f)
      )
    );
  }

  /// <summary>
  /// Starts at workbench level 3, and unlike the surtling staff it also sets
  /// MaximumRequiredStationLevel, to 5.
  /// </summary>
  private static void EikthyrStaff()
  {
    var item = new Item(Plugin._magicBundle, "BMP_EikthyrsStaff");
    item.Crafting.Add(CraftingTable.Workbench, 3);
    item.RequiredItems.Add("TrophyEikthyr", 1);
    item.RequiredItems.Add("HardAntler", 3);
    item.RequiredItems.Add("Wood", 25);
    item.RequiredItems.Add("Flint", 10);
    // Upgrades need one antler instead of three, and roughly half the wood and flint (14 of 25, 5
    // of 10).
    item.RequiredUpgradeItems.Add("HardAntler", 1);
    item.RequiredUpgradeItems.Add("Wood", 14);
    item.RequiredUpgradeItems.Add("Flint", 5);
    item.MaximumRequiredStationLevel = 5;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _eikthyrStaffAttackForce = Plugin._Instance.config(
      localName,
      "Attack Force",
      20f,
      new ConfigDescription("Base attack force.", new AcceptableValueRange<float>(1f, 200f))
    );

    _eikthyrStaffLightningDamage = Plugin._Instance.config(
      localName,
      "Lightning Damage",
      17f,
      new ConfigDescription(
        "Base lightning damage.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _eikthyrStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      15f,
      new ConfigDescription(
        "Base magic source drain per attack.\nYou can set it to use either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // Range starts at 0 so rock and mineral damage can be switched off completely.
    _eikthyrStaffPickaxeDamage = Plugin._Instance.config(
      localName,
      "Pickaxe Damage",
      13f,
      new ConfigDescription(
        "Base pickaxe damage.\nScaled by Pickaxe level\nSet to 0 to disable damage to rocks and minerals",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _eikthyrStaffPierceDamage = Plugin._Instance.config(
      localName,
      "Pierce Damage",
      13f,
      new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _eikthyrStaffAOE = Plugin._Instance.config(
      localName,
      "AOE Range",
      3f,
      new ConfigDescription(
        "Projectiles aoe range.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(1f, 5f)
      )
    );
  }

  /// <summary>
  /// Uses the same recipe, station level and default values as the Eikthyr staff but builds a
  /// different prefab and fills its own fields, so changing one item's settings leaves the other
  /// untouched.
  /// </summary>
  private static void LightningStaff()
  {
    var item = new Item(Plugin._magicBundle, "BMP_LightningStaff");
    item.Crafting.Add(CraftingTable.Workbench, 3);
    item.RequiredItems.Add("TrophyEikthyr", 1);
    item.RequiredItems.Add("HardAntler", 3);
    item.RequiredItems.Add("Wood", 25);
    item.RequiredItems.Add("Flint", 10);
    item.RequiredUpgradeItems.Add("HardAntler", 1);
    item.RequiredUpgradeItems.Add("Wood", 14);
    item.RequiredUpgradeItems.Add("Flint", 5);
    item.MaximumRequiredStationLevel = 5;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _lightningStaffAttackForce = Plugin._Instance.config(
      localName,
      "Attack Force",
      20f,
      new ConfigDescription("Base attack force.", new AcceptableValueRange<float>(1f, 200f))
    );

    _lightningStaffLightningDamage = Plugin._Instance.config(
      localName,
      "Lightning Damage",
      17f,
      new ConfigDescription(
        "Base lightning damage.\nScaled by ElementalMagic's level.",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _lightningStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      15f,
      new ConfigDescription(
        "Base magic source drain per attack.\nYou can set it to use either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    _lightningStaffPickaxeDamage = Plugin._Instance.config(
      localName,
      "Pickaxe Damage",
      13f,
      new ConfigDescription(
        "Base pickaxe damage.\nScaled by Pickaxe level\nSet to 0 to disable damage to rocks and minerals",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _lightningStaffPierceDamage = Plugin._Instance.config(
      localName,
      "Pierce Damage",
      13f,
      new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _lightningStaffAOE = Plugin._Instance.config(
      localName,
      "AOE Range",
      3f,
      new ConfigDescription(
        "Projectiles aoe range.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(1f, 5f)
      )
    );
  }

  /// <summary>
  /// The only builder that creates a status effect and attaches it to the item; forge level 4, with
  /// a station level cap of 7.
  /// </summary>
  private static void HealingStaff()
  {
    var item = new Item(Plugin._magicBundle, "BMP_HealStaff");
    item.Crafting.Add(CraftingTable.Forge, 4);
    item.RequiredItems.Add("AncientSeed", 10);
    item.RequiredItems.Add("Guck", 16);
    item.RequiredItems.Add("Iron", 12);
    item.RequiredItems.Add("ElderBark", 10);
    item.RequiredUpgradeItems.Add("Guck", 8);
    item.RequiredUpgradeItems.Add("Iron", 6);
    item.RequiredUpgradeItems.Add("ElderBark", 5);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    // The per-tick heal is the amount divided by duration / interval. With the defaults, 10 / 0.5
    // gives 20 ticks, so 50 heals 2.5 per tick. At 30 s and 0.1 s there are 300 ticks, so even the
    // maximum of 500 heals about 1.67 per tick.
    _healOverTime = Plugin._Instance.config(
      localName,
      "Heal Amount",
      50f,
      new ConfigDescription(
        "Base heal amount overtime divided by HealOverTimeTicks\n(HealOverTimeTicks = HealDuration / HealInterval)",
        new AcceptableValueRange<float>(1, 500f)
      )
    );

    // This value becomes the status effect's m_ttl below, so the cooldown is expressed as the
    // effect's lifetime in seconds rather than through a separate timer.
    _healStaffCooldown = Plugin._Instance.config(
      localName,
      "Heal Cooldown",
      10f,
      new ConfigDescription("Healing cooldown in seconds.", new AcceptableValueRange<float>(1f, 100f))
    );

    _healOverTimeDuration = Plugin._Instance.config(
      localName,
      "Heal Duration",
      10f,
      new ConfigDescription("Heal overtime duration in seconds.", new AcceptableValueRange<float>(1f, 30f))
    );

    _healOverTimeInterval = Plugin._Instance.config(
      localName,
      "Heal Interval",
      0.5f,
      new ConfigDescription("Heal overtime interval in seconds.", new AcceptableValueRange<float>(0.1f, 5f))
    );

    // The default of 60 is four times the 15 used by the attacking staves, since one heal is one
    // use of the staff.
    _healStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      60f,
      new ConfigDescription(
        "Base magic source drain amount per heal.\nYou can set it to used either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // A ScriptableObject must be made through CreateInstance, not new. This single instance is
    // captured by every handler below, so each later change mutates the same object the item
    // holds.
    var statusEffect = ScriptableObject.CreateInstance<SE_HealGroup>();
    // m_shared is the data shared by every copy of this item, so the effect attached to it applies
    // to all healing staves, including ones already in inventories.
    var shared = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared;

    // Each handler fires only on later changes, so the line after it applies the value loaded at
    // startup. With the default of 10, m_ttl starts at 10 and becomes 25 the moment the setting is
    // changed to 25.
    _healStaffCooldown.SettingChanged += (_, _) => statusEffect.m_ttl = _healStaffCooldown.Value;
    statusEffect.m_ttl = _healStaffCooldown.Value;

    // The raw total is passed on as it stands; any division into ticks is left to the effect.
    _healOverTime.SettingChanged += (_, _) => statusEffect.SetHealthOverTime(_healOverTime.Value);
    statusEffect.SetHealthOverTime(_healOverTime.Value);

    // Duration and interval are pushed separately, so changing one leaves the other's current
    // value in place on the effect.
    _healOverTimeDuration.SettingChanged +=
      (_, _) => statusEffect.SetHealthOverTimeDuration(_healOverTimeDuration.Value);
    statusEffect.SetHealthOverTimeDuration(_healOverTimeDuration.Value);

    _healOverTimeInterval.SettingChanged +=
      (_, _) => statusEffect.SetHealthOverTimeInterval(_healOverTimeInterval.Value);
    statusEffect.SetHealthOverTimeInterval(_healOverTimeInterval.Value);

    // Attached last, once the lifetime, amount, duration and interval have all been applied, so
    // the item never holds a partly configured effect.
    shared.m_attackStatusEffect = statusEffect;
  }

  /// <summary>
  /// Forge level 7 item with a much higher default attack force (100 against 20 to 25) and a spirit
  /// damage component the earlier staves lack.
  /// </summary>
  private static void ArcticStaff()
  {
    var item = new Item(Plugin._magicBundle, "BMP_ArcticStaff");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("DragonTear", 2);
    item.RequiredItems.Add("ElderBark", 22);
    item.RequiredItems.Add("FreezeGland", 16);
    item.RequiredItems.Add("Silver", 12);
    // Upgrades drop the dragon tears and need half the other ingredients: 11 of 22 bark, 8 of 16
    // glands and 6 of 12 silver.
    item.RequiredUpgradeItems.Add("ElderBark", 11);
    item.RequiredUpgradeItems.Add("FreezeGland", 8);
    item.RequiredUpgradeItems.Add("Silver", 6);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _arcticStaffAttackForce = Plugin._Instance.config(
      localName,
      "Attack Force",
      100f,
      new ConfigDescription("Base attack force.", new AcceptableValueRange<float>(1f, 200f))
    );

    _arcticStaffFrostDamage = Plugin._Instance.config(
      localName,
      "Frost Damage",
      45f,
      new ConfigDescription(
        "Base frost damage.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _arcticStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      15f,
      new ConfigDescription(
        "Base magic source drain per attack.\nYou can set it to used either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    _arcticStaffPierceDamage = Plugin._Instance.config(
      localName,
      "Pierce Damage",
      25f,
      new ConfigDescription("Base pierce damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    // Spirit damage has its own 0 to 200 range like the other damage types, so it can be turned
    // off without touching frost or pierce.
    _arcticStaffSpiritDamage = Plugin._Instance.config(
      localName,
      "Spirit Damage",
      15f,
      new ConfigDescription("Base spirit damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _arcticStaffAOE = Plugin._Instance.config(
      localName,
      "AOE Range",
      3f,
      new ConfigDescription(
        "Projectiles aoe range.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(1f, 5f)
      )
    );
  }

  /// <summary>
  /// Shares the arctic staff's station level, cap and default force of 100, but uses blunt and
  /// poison damage.
  /// </summary>
  private static void PoisonStaff()
  {
    var item = new Item(Plugin._magicBundle, "BMP_PoisonStaff");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("YmirRemains", 5);
    item.RequiredItems.Add("Guck", 16);
    item.RequiredItems.Add("Iron", 22);
    item.RequiredItems.Add("ElderBark", 20);
    // As with the other forge items, upgrades leave out the rare ingredient and halve the rest: 8
    // of 16 guck, 11 of 22 iron and 10 of 20 bark.
    item.RequiredUpgradeItems.Add("Guck", 8);
    item.RequiredUpgradeItems.Add("Iron", 11);
    item.RequiredUpgradeItems.Add("ElderBark", 10);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _poisonStaffAttackForce = Plugin._Instance.config(
      localName,
      "Attack Force",
      100f,
      new ConfigDescription("Base attack force.", new AcceptableValueRange<float>(1f, 200f))
    );

    _poisonStaffBluntDamage = Plugin._Instance.config(
      localName,
      "Blunt Damage",
      34f,
      new ConfigDescription("Base blunt damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _poisonStaffMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      15f,
      new ConfigDescription(
        "Base magic source drain per attack.\nYou can set it to used either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // Poison has the highest per-attack default of the staves at 75, but the same 0 to 200 bound
    // as the other damage types.
    _poisonStaffPoisonDamage = Plugin._Instance.config(
      localName,
      "Poison Damage",
      75f,
      new ConfigDescription(
        "Base poison damage.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(0f, 200f)
      )
    );

    _poisonStaffAOE = Plugin._Instance.config(
      localName,
      "AOE Range",
      3f,
      new ConfigDescription(
        "Projectiles aoe range.\nScaled by ElementalMagic's level",
        new AcceptableValueRange<float>(1f, 5f)
      )
    );
  }

  /// <summary>
  /// Cheapest totem: workbench level 1, with no station level cap set here.
  /// </summary>
  private static void NeckTotem()
  {
    var item = new Item(Plugin._magicBundle, "BMP_NeckTotem");
    item.Crafting.Add(CraftingTable.Workbench, 1);
    item.RequiredItems.Add("TrophyNeck", 2);
    item.RequiredItems.Add("AncientSeed", 4);
    item.RequiredItems.Add("NeckTail", 8);
    item.RequiredItems.Add("Resin", 20);
    item.RequiredUpgradeItems.Add("AncientSeed", 2);
    item.RequiredUpgradeItems.Add("NeckTail", 4);
    item.RequiredUpgradeItems.Add("Resin", 10);
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    // The integer bounds 5 and 300 are converted to float for the range, so the cooldown may be
    // any value between five seconds and five minutes.
    _neckTotemCooldown = Plugin._Instance.config(
      localName,
      "Summon Cooldown",
      60f,
      new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300))
    );

    // The range stops at 50, so a summon can never cost more than half of the percentage base, and
    // 0 is allowed so the cost can be removed.
    _neckTotemHpSacrifice = Plugin._Instance.config(
      localName,
      "HP Sacrifice",
      25f,
      new ConfigDescription(
        "HP needed to sacrifice to summon creature in percentage.\nSet to 0 to disable",
        new AcceptableValueRange<float>(0f, 50f)
      )
    );

    // Uses the same 10 to 100 range as the staves, but the default of 60 is charged once per
    // summon rather than per attack.
    _neckTotemMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      60f,
      new ConfigDescription(
        "Base magic source amount needed to summon creature.\nYou can set it to used either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // The first icon of the shared item data is handed to PrefabsSetup for use outside the item.
    // Indexing [0] throws if the prefab carries no icons.
    PrefabsSetup._neckTotemIcon = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_icons[0];
  }

  /// <summary>
  /// Forge level 7 totem whose HP sacrifice default of 50 already sits at the top of the allowed
  /// range.
  /// </summary>
  private static void WolfTotem()
  {
    var item = new Item(Plugin._magicBundle, "BMP_WolfTotem");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("TrophyWolf", 2);
    item.RequiredItems.Add("YmirRemains", 5);
    item.RequiredItems.Add("WolfPelt", 22);
    item.RequiredItems.Add("Silver", 18);
    item.RequiredUpgradeItems.Add("YmirRemains", 2);
    item.RequiredUpgradeItems.Add("WolfPelt", 11);
    item.RequiredUpgradeItems.Add("Silver", 9);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _wolfTotemCooldown = Plugin._Instance.config(
      localName,
      "Summon Cooldown",
      60f,
      new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300))
    );

    _wolfTotemHpSacrifice = Plugin._Instance.config(
      localName,
      "HP Sacrifice",
      50f,
      new ConfigDescription(
        "HP needed to sacrifice to summon creature in percentage.\nSet to 0 to disable",
        new AcceptableValueRange<float>(0f, 50f)
      )
    );

    // The default of 90 leaves little room below the range's top of 100.
    _wolfTotemMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      90f,
      new ConfigDescription(
        "Base magic source amount needed to summon creature.\nYou can set it to used either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    // Read right after the item is built, since the icon comes from the prefab's shared data.
    PrefabsSetup._wolfTotemIcon = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_icons[0];

    // Bound with an int range of 1 to 100; ShowRangeAsPercent = false makes the configuration
    // manager show the raw level instead of a percentage of the range.
    _wolfTotemLevel = Plugin._Instance.config(
      localName,
      "Level Requirement",
      20,
      new ConfigDescription(
        "Blood Magic level required to summon occultist.",
        new AcceptableValueRange<int>(1, 100),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );
  }

  /// <summary>
  /// The most expensive totem, using black metal; its magic source default of 100 equals the top of
  /// the range.
  /// </summary>
  private static void CrystalTotem()
  {
    var item = new Item(Plugin._magicBundle, "BMP_CrystalTotem");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("DragonTear", 2);
    item.RequiredItems.Add("BlackMetal", 24);
    item.RequiredItems.Add("Silver", 22);
    item.RequiredItems.Add("Iron", 20);
    item.RequiredUpgradeItems.Add("BlackMetal", 12);
    item.RequiredUpgradeItems.Add("Silver", 11);
    item.RequiredUpgradeItems.Add("Iron", 10);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _crystalTotemCooldown = Plugin._Instance.config(
      localName,
      "Summon Cooldown",
      60f,
      new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300))
    );

    _crystalTotemHpSacrifice = Plugin._Instance.config(
      localName,
      "HP Sacrifice",
      50f,
      new ConfigDescription(
        "HP needed to sacrifice to summon creature in percentage.\nSet to 0 to disable",
        new AcceptableValueRange<float>(0f, 50f)
      )
    );

    // At the default of 100 the setting can only be lowered, since 100 is also the range's upper
    // bound.
    _crystalTotemMagicSource = Plugin._Instance.config(
      localName,
      "Magic Source Drain",
      100f,
      new ConfigDescription(
        "Base magic source amount needed to summon creature.\nYou can set it to use either\nStamina, Eitr or Both in General Section",
        new AcceptableValueRange<float>(10f, 100f)
      )
    );

    PrefabsSetup._crystalTotemIcon = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_icons[0];
  }

  /// <summary>
  /// The prefab name string is used exactly as it appears in the bundle; changing its spelling here
  /// would build a different, missing prefab.
  /// </summary>
  private static void YagluthsHeritage()
  {
    var item = new Item(Plugin._magicBundle, "BMP_YagluthsInheritence");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("TrophyGoblinKing", 1);
    item.RequiredItems.Add("Wisp", 10);
    item.RequiredItems.Add("BlackMetal", 32);
    item.RequiredItems.Add("ElderBark", 16);
    item.RequiredUpgradeItems.Add("Wisp", 5);
    item.RequiredUpgradeItems.Add("BlackMetal", 16);
    item.RequiredUpgradeItems.Add("ElderBark", 8);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    // This radius range of 1 to 10, default 5, is twice as wide as the staves' projectile AOE
    // range of 1 to 5.
    _yagluthAoeRange = Plugin._Instance.config(
      localName,
      "Aoe Range",
      5f,
      new ConfigDescription(
        "YagluthsHeritage meteor shower aoe radius.",
        new AcceptableValueRange<float>(1f, 10f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    // Most settings here carry ShowRangeAsPercent = false so the configuration manager shows plain
    // numbers; the fire damage and eitr drain entries below leave the attribute out.
    _yagluthBluntDamage = Plugin._Instance.config(
      localName,
      "Blunt Damage",
      40f,
      new ConfigDescription(
        "YagluthsHeritage meteor shower blunt damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    _yagluthChopDamage = Plugin._Instance.config(
      localName,
      "Chop Damage",
      50f,
      new ConfigDescription(
        "YagluthsHeritage meteor shower chop damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    // Fire damage keeps the 0 to 200 range, while the other damage types of this item stop at 100.
    _yagluthFireDamage = Plugin._Instance.config(
      localName,
      "Fire Damage",
      120f,
      new ConfigDescription("YagluthsHeritage meteor shower fire damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _yagluthPickaxeDamage = Plugin._Instance.config(
      localName,
      "Pickaxe Damage",
      50f,
      new ConfigDescription(
        "YagluthsHeritage meteor shower pickaxe damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    // Eitr drain can go up to 150, above the 100 allowed for stamina, and the default of 100 is
    // more than three times the stamina default of 30.
    _yagluthsEitrDrain = Plugin._Instance.config(
      localName,
      "Eitr Drain",
      100f,
      new ConfigDescription("YagluthsHeritage meteor shower eitr drain amount.", new AcceptableValueRange<float>(0f, 150f))
    );

    _yagluthsStaminaDrain = Plugin._Instance.config(
      localName,
      "Stamina Drain",
      30f,
      new ConfigDescription(
        "YagluthsHeritage meteor shower stamina drain amount.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );
  }

  /// <summary>
  /// Built like Yagluth's item, with frost and pierce in place of fire and blunt, and the same
  /// ranges, defaults and drain split.
  /// </summary>
  private static void ModersHeritage()
  {
    var item = new Item(Plugin._magicBundle, "BMP_ModersInheritence");
    item.Crafting.Add(CraftingTable.Forge, 7);
    item.RequiredItems.Add("TrophyDragonQueen", 1);
    item.RequiredItems.Add("DragonTear", 2);
    item.RequiredItems.Add("Silver", 32);
    item.RequiredItems.Add("WolfFang", 16);
    // The upgrade list names its own set of ingredients and is not derived from the first-craft
    // list, so each side must be edited separately.
    item.RequiredUpgradeItems.Add("FreezeGland", 10);
    item.RequiredUpgradeItems.Add("Silver", 16);
    item.RequiredUpgradeItems.Add("WolfFang", 8);
    item.MaximumRequiredStationLevel = 7;
    item.Configurable = Configurability.Recipe;

    var localName = MagicHelper.GetLocalizedName(item);

    _modersAoeRange = Plugin._Instance.config(
      localName,
      "Aoe Range",
      5f,
      new ConfigDescription(
        "ModersHeritage ice shower aoe radius.",
        new AcceptableValueRange<float>(1f, 10f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    _modersChopDamage = Plugin._Instance.config(
      localName,
      "Chop Damage",
      50f,
      new ConfigDescription(
        "ModersHeritage ice shower chop damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    // Frost damage mirrors Yagluth's fire damage: default 120 within 0 to 200, with no percentage
    // attribute.
    _modersFrostDamage = Plugin._Instance.config(
      localName,
      "Frost Damage",
      120f,
      new ConfigDescription("ModersHeritage ice shower frost damage.", new AcceptableValueRange<float>(0f, 200f))
    );

    _modersPickaxeDamage = Plugin._Instance.config(
      localName,
      "Pickaxe Damage",
      50f,
      new ConfigDescription(
        "ModersHeritage ice shower pickaxe damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    _modersPierceDamage = Plugin._Instance.config(
      localName,
      "Pierce Damage",
      40f,
      new ConfigDescription(
        "ModersHeritage ice shower pierce damage.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );

    // Same split as Yagluth's item: eitr drain up to 150 with a default of 100, and stamina drain
    // below up to 100 with a default of 30.
    _modersEitrDrain = Plugin._Instance.config(
      localName,
      "Eitr Drain",
      100f,
      new ConfigDescription("ModersHeritage ice shower eitr drain amount.", new AcceptableValueRange<float>(0f, 150f))
    );

    _modersStaminaDrain = Plugin._Instance.config(
      localName,
      "Stamina Drain",
      30f,
      new ConfigDescription(
        "ModersHeritage ice shower stamina drain amount.",
        new AcceptableValueRange<float>(0f, 100f),
        new ConfigurationManagerAttributes { ShowRangeAsPercent = false }
      )
    );
  }
}
