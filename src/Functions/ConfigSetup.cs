/*
 * Declares every tunable number and choice the magic plugin reads at run time as public static
 * BepInEx ConfigEntry fields, then fills them through Init. Init calls one private helper per item
 * or group. Each helper passes a section name, a key, a default value and a ConfigDescription with
 * an AcceptableValueRange to Plugin._Instance.config, and stores the returned entry in its field.
 * The fields start as null! and hold real entries only after Init has run, so Plugin._Instance
 * must exist before Init, and other code must not read a field before Init returns.
 */
using System;
using BepInEx.Configuration;

namespace MagicPlugin.Functions
{
    /// <summary>
    /// Static holder with no instance state. Each field is public so other classes can read an
    /// entry directly. Every field declared here is assigned exactly once by the helpers that Init
    /// calls. The regions only group the declarations: several fields are assigned by a helper
    /// whose name differs from their region, such as the summon health fields filled by Others.
    /// </summary>
    public static class ConfigSetup
    {
        #region BeltVariables

        /// <summary>
        /// Each belt entry is filled by its own helper. The five do not share a unit.
        /// _hogwartsBeltBonus holds a multiplier in 1 to 5 and _dvergrBeltBonus a regen value in 0
        /// to 1, while the other three hold bonus amounts. Code reading them must not treat them as
        /// interchangeable.
        /// </summary>
        public static ConfigEntry<float> _eitrBeltEitrBonus = null!;
        public static ConfigEntry<float> _elementalistBeltBonus = null!;
        public static ConfigEntry<float> _necromancerBeltBonus = null!;
        public static ConfigEntry<float> _dvergrBeltBonus = null!;
        public static ConfigEntry<float> _hogwartsBeltBonus = null!;

        #endregion

        #region BladeVariables


        /// <summary>
        /// Only field in this region. SurtlingStaff fills it with a default of 3 and a range of 1
        /// to 5, the same bounds as the other staff AOE entries declared in the totem region below.
        /// </summary>
        public static ConfigEntry<float> _surtlingStaffAOE = null!;

        #endregion

        #region TotemVariables

        /// <summary>
        /// The four totem cooldowns are in seconds and each defaults to 60 within 5 to 300, so no
        /// summon cooldown can be set below 5 seconds. The staff AOE and healing fields declared
        /// alongside them are filled by the staff helpers, not by the totem helpers.
        /// </summary>
        public static ConfigEntry<float> _neckTotemCooldown = null!;
        public static ConfigEntry<float> _wolfTotemCooldown = null!;
        public static ConfigEntry<float> _crystalTotemCooldown = null!;
        public static ConfigEntry<float> _skullTotemCooldown = null!;
        public static ConfigEntry<float> _eikthyrStaffAOE = null!;
        public static ConfigEntry<float> _lightningStaffAOE = null!;
        public static ConfigEntry<float> _arcticStaffAOE = null!;
        /// <summary>
        /// These three heal-over-time values work as a set. Per HealStaff's description, the heal
        /// amount is split over Heal Duration divided by Heal Interval ticks, so changing any one
        /// of them changes the per-tick share.
        /// </summary>
        public static ConfigEntry<float> _healOverTime = null!;
        public static ConfigEntry<float> _healOverTimeDuration = null!;
        public static ConfigEntry<float> _healOverTimeInterval = null!;
        public static ConfigEntry<float> _healStaffCooldown = null!;
        public static ConfigEntry<float> _poisonStaffAOE = null!;

        #endregion

        #region Abilitis

        /// <summary>
        /// Moders and Yagluths ability values, all filled by ModersHeritage and YagluthsHeritage.
        /// Each heritage has four damage entries, an AOE radius and two drain costs. Their matching
        /// cooldowns are declared further down under Set bonuses but are assigned by the same two
        /// helpers.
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

        #endregion

        #region Other

        /// <summary>
        /// Health and breath entries for summoned creatures, all filled by Others. Each slime has a
        /// Health field and an Aoe field. Per their descriptions, the Aoe fields hold breath damage
        /// amounts in 0 to 200, default 90.
        /// </summary>
        public static ConfigEntry<float> _neckzillaHealth = null!;
        public static ConfigEntry<float> _occultistHealth = null!;
        public static ConfigEntry<float> _armoredSkeletonHealth = null!;
        public static ConfigEntry<float> _toxicSlimeHealth = null!;
        public static ConfigEntry<float> _toxicSlimeAoe = null!;
        public static ConfigEntry<float> _fierySlimeHealth = null!;
        public static ConfigEntry<float> _fierySlimeAoe = null!;
        public static ConfigEntry<float> _frostySlimeHealth = null!;
        public static ConfigEntry<float> _frostySlimeAoe = null!;
        public static ConfigEntry<float> _lightningSlimeHealth = null!;
        public static ConfigEntry<float> _lightningSlimeAoe = null!;

        #endregion

        #region Books

        /// <summary>
        /// Flat Eitr bonuses for the three books. The armor pieces and the earring have a minimum
        /// of 0, but every book entry has a minimum of 1, so a book's bonus cannot be configured
        /// down to nothing.
        /// </summary>
        public static ConfigEntry<float> _beginnersBookEitr = null!;
        public static ConfigEntry<float> _advanceBookEitr = null!;
        public static ConfigEntry<float> _druidsTomeEitr = null!;
        /// <summary>
        /// Attack costs for the three scepters, a primary and a secondary each, in 5 to 300 with
        /// defaults of 35 and 80. The resource that pays the cost is held separately, in the
        /// matching MagicSource entry below.
        /// </summary>
        public static ConfigEntry<float> _flameScepterMagicSourcePrimary = null!;
        public static ConfigEntry<float> _flameScepterMagicSourceSecondary = null!;
        public static ConfigEntry<float> _iceScepterMagicSourcePrimary = null!;
        public static ConfigEntry<float> _iceScepterMagicSourceSecondary = null!;
        public static ConfigEntry<float> _lightningScepterMagicSourcePrimary = null!;
        public static ConfigEntry<float> _lightningScepterMagicSourceSecondary = null!;

        #endregion

        #region Earrings

        /// <summary>
        /// Filled by Earrings with a default of 48 in 0 to 100. It is the only earring entry and,
        /// like the armor entries, may be set to 0.
        /// </summary>
        public static ConfigEntry<float> _eitrEarringEitr = null!;

        #endregion

        #region Set bonuses

        /// <summary>
        /// Cooldowns, in seconds, between uses of the two heritage attacks. They are assigned at
        /// the end of ModersHeritage and YagluthsHeritage. Unlike the summon cooldowns, their range
        /// reaches down to 0, which permits no wait at all.
        /// </summary>
        public static ConfigEntry<float> _modersCooldown = null!;
        public static ConfigEntry<float> _yagluthsCooldown = null!;

        #endregion

        #region Armor set bonuses

        /// <summary>
        /// Forty-eight armor entries: six sets of four pieces, each piece with an Eitr amount in 0
        /// to 50 and an Eitr regen value in 0 to 1. The field prefixes name the set, while the
        /// names written to the config come from const strings inside each set helper; the tattered
        /// fields, for example, are stored under the Rootweave names. A piece's two fields may
        /// differ in prefix spelling, as with _warlocksCapeEitr and _warlockCapeEitrRegen.
        /// </summary>
        public static ConfigEntry<float> _tatteredCapeEitr = null!;
        public static ConfigEntry<float> _tatteredCapeEitrRegen = null!;
        public static ConfigEntry<float> _tatteredChestEitr = null!;
        public static ConfigEntry<float> _tatteredChestEitrRegen = null!;
        public static ConfigEntry<float> _tatteredHelmEitr = null!;
        public static ConfigEntry<float> _tatteredHelmEitrRegen = null!;
        public static ConfigEntry<float> _tatteredLegsEitr = null!;
        public static ConfigEntry<float> _tatteredLegsEitrRegen = null!;
        public static ConfigEntry<float> _sorcerersCapeEitr = null!;
        public static ConfigEntry<float> _sorcerersCapeEitrRegen = null!;
        public static ConfigEntry<float> _sorcerersTunicEitr = null!;
        public static ConfigEntry<float> _sorcerersTunicEitrRegen = null!;
        public static ConfigEntry<float> _sorcerersHatEitr = null!;
        public static ConfigEntry<float> _sorcerersHatEitrRegen = null!;
        public static ConfigEntry<float> _sorcerersTrousersEitr = null!;
        public static ConfigEntry<float> _sorcerersTrouserEitrRegen = null!;
        public static ConfigEntry<float> _warlocksCapeEitr = null!;
        public static ConfigEntry<float> _warlockCapeEitrRegen = null!;
        public static ConfigEntry<float> _warlocksVestEitr = null!;
        public static ConfigEntry<float> _warlockVestEitrRegen = null!;
        public static ConfigEntry<float> _warlocksHoodEitr = null!;
        public static ConfigEntry<float> _warlockHoodEitrRegen = null!;
        public static ConfigEntry<float> _warlocksPantsEitr = null!;
        public static ConfigEntry<float> _warlockPantsEitrRegen = null!;
        public static ConfigEntry<float> _polarWolfCapeEitr = null!;
        public static ConfigEntry<float> _polarWolfCapeEitrRegen = null!;
        public static ConfigEntry<float> _polarWolfChestEitr = null!;
        public static ConfigEntry<float> _polarWolfChestEitrRegen = null!;
        public static ConfigEntry<float> _polarWolfHoodEitr = null!;
        public static ConfigEntry<float> _polarWolfHoodEitrRegen = null!;
        public static ConfigEntry<float> _polarWolfLegEitr = null!;
        public static ConfigEntry<float> _polarWolfLegsEitrRegen = null!;
        public static ConfigEntry<float> _seekerCapeEitr = null!;
        public static ConfigEntry<float> _seekerCapeEitrRegen = null!;
        public static ConfigEntry<float> _seekerChestEitr = null!;
        public static ConfigEntry<float> _seekerChestEitrRegen = null!;
        public static ConfigEntry<float> _seekerHatEitr = null!;
        public static ConfigEntry<float> _seekerHatEitrRegen = null!;
        public static ConfigEntry<float> _seekerLegsEitr = null!;
        public static ConfigEntry<float> _seekerLegsEitrRegen = null!;
        public static ConfigEntry<float> _crimsonCapeEitr = null!;
        public static ConfigEntry<float> _crimsonCapeEitrRegen = null!;
        public static ConfigEntry<float> _crimsonChestEitr = null!;
        public static ConfigEntry<float> _crimsonChestEitrRegen = null!;
        public static ConfigEntry<float> _crimsonHoodEitr = null!;
        public static ConfigEntry<float> _crimsonHoodEitrRegen = null!;
        public static ConfigEntry<float> _crimsonLegsEitr = null!;
        public static ConfigEntry<float> _crimsonLegsEitrRegen = null!;

        #endregion

        #region Magic Source

        /// <summary>
        /// Enum entries choosing the resource each scepter drains, all defaulting to
        /// MagicSource.Eitr. Unlike the float entries, they are given no AcceptableValue
        /// restriction.
        /// </summary>
        public static ConfigEntry<MagicSource> _flameScepterSource = null!;
        public static ConfigEntry<MagicSource> _iceScepterSource = null!;
        public static ConfigEntry<MagicSource> _lightningScepterSource = null!;

        #endregion

        #region MagicSlimes

        /// <summary>
        /// Health values for the larger summons. They are assigned inside Others together with the
        /// slime and neck summon health, not by a helper of their own.
        /// </summary>
        public static ConfigEntry<float> _asksvinHealth = null!;
        public static ConfigEntry<float> _charredMeleeHealth = null!;
        public static ConfigEntry<float> _charredRangeHealth = null!;
        public static ConfigEntry<float> _drakeHealth = null!;
        public static ConfigEntry<float> _seekerBruteHealth = null!;
        public static ConfigEntry<float> _valkyrieHealth = null!;
        public static ConfigEntry<float> _bjornHealth = null!;
        public static ConfigEntry<float> _vileHealth = null!;

        #endregion

        #region MagicSummons

        /// <summary>
        /// Summon cooldowns, in seconds, for the seven totems called in Init's MagicSummons block.
        /// Each has its own helper, with the same default of 60 and range of 5 to 300 as the four
        /// totem cooldowns above.
        /// </summary>
        public static ConfigEntry<float> _asksvinTotemCD = null!;
        public static ConfigEntry<float> _charredTotemCD = null!;
        public static ConfigEntry<float> _drakeTotemCD = null!;
        public static ConfigEntry<float> _seekerTotemCD = null!;
        public static ConfigEntry<float> _valkyrieTotemCD = null!;
        public static ConfigEntry<float> _bjornTotemCD = null!;
        public static ConfigEntry<float> _vileTotemCD = null!;

        #endregion

        /// <summary>
        /// Must run once, after Plugin._Instance is set, because every helper dereferences it;
        /// until then every field is null. Each helper assigns only its own fields and reads no
        /// other, so the call order does not change any value stored here. Calling Init again would
        /// call config for every entry again and replace each field with whatever that call
        /// returns.
        /// </summary>
        public static void Init()
        {
            #region SetBonuses

            // Each set helper registers four pieces with two entries per piece: eight config calls
            // per helper and 48 in this block.
            TatteredSet();

            SorcerersSets();

            WarlocksSets();

            PolarWolfSets();

            SeekerSets();

            CrimsonSets();

            #endregion

            // Belt, staff, totem, book and scepter helpers follow. Most register a single entry.
            // The exceptions are HealStaff with four, ModersHeritage and YagluthsHeritage with
            // eight each, the three scepter helpers with three each, and Others with nineteen.
            DvergrBelt();

            EitrBelt();

            ElementalistBelt();

            HogwartsBelt();

            NecromancerBelt();

            CrystalTotem();

            EikthyrStaff();

            LightningStaff();

            ArcticStaff();

            HealStaff();

            ModersHeritage();

            NeckTotem();

            PoisonStaff();

            SurtlingStaff();

            WolfTotem();

            YagluthsHeritage();

            SkullTotem();

            // Others fills the health of every summon and the slime breath damage, including the
            // fields declared in the MagicSlimes region. No summon health field is assigned
            // anywhere else.
            Others();

            BeginnersBook();

            AdvanceBook();

            FlameScepter();

            IceScepter();

            LightningScepter();

            DruidsTome();

            Earrings();

            #region MagicSummons

            // These seven calls fill the MagicSummons cooldown fields. The matching summon health
            // entries were already set by Others above.
            AsksvinTotem();
            CharredTotem();
            DrakeTotem();
            SeekerTotem();
            ValkyrieTotem();
            BjornTotem();
            VileTotem();

            #endregion
        }

        /// <summary>
        /// Registers the four Rootweave pieces stored in the _tattered fields, with defaults of 10
        /// or 12 Eitr and 0.07 regen. Across the four pieces, the default Eitr amounts total 10 +
        /// 12 + 10 + 12 = 44 and the regen values 4 × 0.07 = 0.28. Like every armor entry here,
        /// each call passes a trailing true to config.
        /// </summary>
        private static void TatteredSet()
        {
            // The name is kept in a const so that both entries of a piece use an identical section
            // string. The Eitr Bonus and Eitr Regen entries of that piece are then told apart only
            // by their key text.
            const string tatteredCapeName = "Rootweave Cape";
            _tatteredCapeEitr = Plugin._Instance.config(tatteredCapeName, "Eitr Bonus", 10f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            // Regen is bounded separately from the amount: 0 to 1 here, against 0 to 50 for Eitr
            // Bonus. A regen value of 5 is therefore held to 1 by BepInEx's range check rather
            // than accepted.
            _tatteredCapeEitrRegen = Plugin._Instance.config(tatteredCapeName, "Eitr Regen", 0.07f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string tatteredChestName = "Rootweave Chest";
            _tatteredChestEitr = Plugin._Instance.config(tatteredChestName, "Eitr Bonus", 12f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _tatteredChestEitrRegen = Plugin._Instance.config(tatteredChestName, "Eitr Regen", 0.07f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string tatteredHelmName = "Rootweave Helm";
            _tatteredHelmEitr = Plugin._Instance.config(tatteredHelmName, "Eitr Bonus", 10f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _tatteredHelmEitrRegen = Plugin._Instance.config(tatteredHelmName, "Eitr Regen", 0.07f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string tatteredLegsName = "Rootweave Legs";
            _tatteredLegsEitr = Plugin._Instance.config(tatteredLegsName, "Eitr Bonus", 12f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _tatteredLegsEitrRegen = Plugin._Instance.config(tatteredLegsName, "Eitr Regen", 0.07f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the four Shadowleaf Vanguard pieces held in the _sorcerers fields, at 14 or 16
        /// Eitr and 0.12 regen. At defaults the set totals 14 + 16 + 14 + 16 = 60 Eitr and 4 × 0.12
        /// = 0.48 regen.
        /// </summary>
        private static void SorcerersSets()
        {
            const string sorcerersCapeName = "Shadowleaf Vanguard Cape";
            _sorcerersCapeEitr = Plugin._Instance.config(sorcerersCapeName, "Eitr Bonus", 14f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _sorcerersCapeEitrRegen = Plugin._Instance.config(sorcerersCapeName, "Eitr Regen", 0.12f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string sorcerersHatName = "Shadowleaf Vanguard Hat";
            _sorcerersHatEitr = Plugin._Instance.config(sorcerersHatName, "Eitr Bonus", 16f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _sorcerersHatEitrRegen = Plugin._Instance.config(sorcerersHatName, "Eitr Regen", 0.12f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string sorcerersTrousersName = "Shadowleaf Vanguard Trousers";
            _sorcerersTrousersEitr = Plugin._Instance.config(sorcerersTrousersName, "Eitr Bonus", 14f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _sorcerersTrouserEitrRegen = Plugin._Instance.config(sorcerersTrousersName, "Eitr Regen", 0.12f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string sorcerersTunicName = "Shadowleaf Vanguard Tunic";
            _sorcerersTunicEitr = Plugin._Instance.config(sorcerersTunicName, "Eitr Bonus", 16f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _sorcerersTunicEitrRegen = Plugin._Instance.config(sorcerersTunicName, "Eitr Regen", 0.12f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the four Arcane Weavers Mantle pieces held in the _warlocks and _warlock
        /// fields, at 22 or 24 Eitr and 0.22 regen, totalling 92 Eitr and 0.88 regen at defaults.
        /// These defaults are higher than those of PolarWolfSets, even though Init calls that
        /// helper after this one.
        /// </summary>
        private static void WarlocksSets()
        {
            const string warlocksCapeName = "Arcane Weavers Mantle Cape";
            _warlocksCapeEitr = Plugin._Instance.config(warlocksCapeName, "Eitr Bonus", 22f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _warlockCapeEitrRegen = Plugin._Instance.config(warlocksCapeName, "Eitr Regen", 0.22f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string warlocksHoodName = "Arcane Weavers Mantle Hood";
            _warlocksHoodEitr = Plugin._Instance.config(warlocksHoodName, "Eitr Bonus", 24f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _warlockHoodEitrRegen = Plugin._Instance.config(warlocksHoodName, "Eitr Regen", 0.22f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string warlocksPantsName = "Arcane Weavers Mantle Pants";
            _warlocksPantsEitr = Plugin._Instance.config(warlocksPantsName, "Eitr Bonus", 22f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _warlockPantsEitrRegen = Plugin._Instance.config(warlocksPantsName, "Eitr Regen", 0.22f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string warlocksVestName = "Arcane Weavers Mantle Vest";
            _warlocksVestEitr = Plugin._Instance.config(warlocksVestName, "Eitr Bonus", 24f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _warlockVestEitrRegen = Plugin._Instance.config(warlocksVestName, "Eitr Regen", 0.22f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the four Frostfang Vanguard pieces held in the _polarWolf fields, at 18 or 20
        /// Eitr and 0.17 regen, totalling 76 Eitr and 0.68 regen at defaults. The legs entries are
        /// stored under a name ending in Pants, and their two fields are _polarWolfLegEitr and
        /// _polarWolfLegsEitrRegen.
        /// </summary>
        private static void PolarWolfSets()
        {
            const string polarWolfCapeNam = "Frostfang Vanguard Cape";
            _polarWolfCapeEitr = Plugin._Instance.config(polarWolfCapeNam, "Eitr Bonus", 18f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _polarWolfCapeEitrRegen = Plugin._Instance.config(polarWolfCapeNam, "Eitr Regen", 0.17f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string polarWolfChestName = "Frostfang Vanguard Chest";
            _polarWolfChestEitr = Plugin._Instance.config(polarWolfChestName, "Eitr Bonus", 20f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _polarWolfChestEitrRegen = Plugin._Instance.config(polarWolfChestName, "Eitr Regen", 0.17f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string polarWolfHoodname = "Frostfang Vanguard Hood";
            _polarWolfHoodEitr = Plugin._Instance.config(polarWolfHoodname, "Eitr Bonus", 18f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _polarWolfHoodEitrRegen = Plugin._Instance.config(polarWolfHoodname, "Eitr Regen", 0.17f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string polarWolfLegsName = "Frostfang Vanguard Pants";
            _polarWolfLegEitr = Plugin._Instance.config(polarWolfLegsName, "Eitr Bonus", 20f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _polarWolfLegsEitrRegen = Plugin._Instance.config(polarWolfLegsName, "Eitr Regen", 0.17f,
                new ConfigDescription("Eitr regen give to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the four Scarab pieces held in the _seeker fields, at 26 or 28 Eitr and 0.27
        /// regen, totalling 108 Eitr and 4 × 0.27 = 1.08 regen at defaults. That combined regen
        /// already exceeds the 0 to 1 bound that applies to any single piece.
        /// </summary>
        private static void SeekerSets()
        {
            const string seekerCapeName = "Scarab Emerald Cape";
            _seekerCapeEitr = Plugin._Instance.config(seekerCapeName, "Eitr Bonus", 26f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _seekerCapeEitrRegen = Plugin._Instance.config(seekerCapeName, "Eitr Regen", 0.27f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            // The Scarab names are not uniform: cape and hat use Scarab Emerald, while chest and
            // pants use Scarab Crimson. Searching the config for one colour finds only half the
            // set.
            const string seekerChestName = "Scarab Crimson Chest";
            _seekerChestEitr = Plugin._Instance.config(seekerChestName, "Eitr Bonus", 28f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _seekerChestEitrRegen = Plugin._Instance.config(seekerChestName, "Eitr Regen", 0.27f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string seekerHatName = "Scarab Emerald Hat";
            _seekerHatEitr = Plugin._Instance.config(seekerHatName, "Eitr Bonus", 26f, new ConfigDescription(
                "Eitr amount given to player when equipped.", new AcceptableValueRange<float>(0, 50)), true);
            _seekerHatEitrRegen = Plugin._Instance.config(seekerHatName, "Eitr Regen", 0.27f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string seekerLegsName = "Scarab Crimson Pants";
            _seekerLegsEitr = Plugin._Instance.config(seekerLegsName, "Eitr Bouns", 28f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _seekerLegsEitrRegen = Plugin._Instance.config(seekerLegsName, "Eitr Regen", 0.27f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the four Inferno Emberweave pieces in the _crimson fields, the highest armor
        /// defaults here at 30 or 32 Eitr and 0.32 regen. At defaults they total 124 Eitr and 1.28
        /// regen, and each 32 default still leaves 18 of headroom below the 50 cap.
        /// </summary>
        private static void CrimsonSets()
        {
            const string crimsonCapeName = "Inferno Emberweave Cape";
            _crimsonCapeEitr = Plugin._Instance.config(crimsonCapeName, "Eitr Bonus", 30f,
                new ConfigDescription("Eitr amount give to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _crimsonCapeEitrRegen = Plugin._Instance.config(crimsonCapeName, "Eitr Regen", 0.32f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string crimsonChestName = "Inferno Emberweave Chest";
            _crimsonChestEitr = Plugin._Instance.config(crimsonChestName, "Eitr Bonus", 32f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _crimsonChestEitrRegen = Plugin._Instance.config(crimsonChestName, "Eitr Regen", 0.32f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string crimsonHoodName = "Inferno Emberweave Hood";
            _crimsonHoodEitr = Plugin._Instance.config(crimsonHoodName, "Eitr Bonus", 30f, new ConfigDescription(
                "Eitr amount given to player when equipped.", new AcceptableValueRange<float>(0, 50)), true);
            _crimsonHoodEitrRegen = Plugin._Instance.config(crimsonHoodName, "Eitr Regen", 0.32f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
            const string crimsonLegsName = "Inferno Emberweave  Pants";
            _crimsonLegsEitr = Plugin._Instance.config(crimsonLegsName, "Eitr Bonus", 32f,
                new ConfigDescription("Eitr amount given to player when equipped.",
                    new AcceptableValueRange<float>(0, 50)), true);
            _crimsonLegsEitrRegen = Plugin._Instance.config(crimsonLegsName, "Eitr Regen", 0.32f,
                new ConfigDescription("Eitr regen given to player when equipped.",
                    new AcceptableValueRange<float>(0, 1)), true);
        }

        /// <summary>
        /// Registers the earring's single Eitr entry, 48 by default. Its 0 to 100 range is twice
        /// the per-piece armor cap. ShowRangeAsPercent = false is a display hint for a
        /// configuration manager slider; it leaves the stored number and the range unchanged.
        /// </summary>
        private static void Earrings()
        {
            _eitrEarringEitr = Plugin._Instance.config("Eitr Earring", "Eitr Bonus", 48f,
                new ConfigDescription("Eitr earring eitr bonus.", new AcceptableValueRange<float>(0, 100),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
        }

        /// <summary>
        /// Registers the Flame Scepter's two attack costs and its resource choice under one
        /// section, none of them with a trailing true argument. At defaults the secondary attack's
        /// 80 is a bit over twice the primary's 35. The floor of 5 means neither cost can be set to
        /// zero.
        /// </summary>
        private static void FlameScepter()
        {
            _flameScepterMagicSourcePrimary = Plugin._Instance.config("Flame Scepter", "PrimaryAttack Magic Source Drain", 35f,
                new ConfigDescription("Base magic source amount needed for primary attack.\nYou can set it to use either\nStamina, Eitr or Both", 
                    new AcceptableValueRange<float>(5, 300)));
            _flameScepterMagicSourceSecondary = Plugin._Instance.config("Flame Scepter", "SecondaryAttack Magic Source Drain", 80f,
                new ConfigDescription("Base magic source amount needed for secondary attack.\nYou can set it to use either\nStamina, Eitr or Both", new AcceptableValueRange<float>(5, 300)));
            // This enum entry records which resource the two drain values above apply to. The
            // description lists Stamina, Eitr or Both as the choices, and the default is
            // MagicSource.Eitr.
            _flameScepterSource = Plugin._Instance.config("Flame Scepter", "Magic Source", MagicSource.Eitr,
                new ConfigDescription("What fuels your magic?"));
        }
        
        /// <summary>
        /// Same three keys, defaults and bounds as FlameScepter, under the Ice Scepter section. The
        /// two helpers share no fields, so tuning one scepter leaves the other's entries untouched.
        /// </summary>
        private static void IceScepter()
        {
            _iceScepterMagicSourcePrimary = Plugin._Instance.config("Ice Scepter", "PrimaryAttack Magic Source Drain", 35f,
                new ConfigDescription("Base magic source amount needed for primary attack.\nYou can set it to use either\nStamina, Eitr or Both", 
                    new AcceptableValueRange<float>(5, 300)));
            _iceScepterMagicSourceSecondary = Plugin._Instance.config("Ice Scepter", "SecondaryAttack Magic Source Drain", 80f,
                new ConfigDescription("Base magic source amount needed for secondary attack.\nYou can set it to use either\nStamina, Eitr or Both", new AcceptableValueRange<float>(5, 300)));
            _iceScepterSource = Plugin._Instance.config("Ice Scepter", "Magic Source", MagicSource.Eitr,
                new ConfigDescription("What fuels your magic?"));
        }
        
        /// <summary>
        /// Third copy of the scepter pattern, for the Lightning Scepter, with the same 35 and 80
        /// defaults, 5 to 300 bounds and Eitr default source.
        /// </summary>
        private static void LightningScepter()
        {
            _lightningScepterMagicSourcePrimary = Plugin._Instance.config("Lightning Scepter", "PrimaryAttack Magic Source Drain", 35f,
                new ConfigDescription("Base magic source amount needed for primary attack.\nYou can set it to use either\nStamina, Eitr or Both", 
                    new AcceptableValueRange<float>(5, 300)));
            _lightningScepterMagicSourceSecondary = Plugin._Instance.config("Lightning Scepter", "SecondaryAttack Magic Source Drain", 80f,
                new ConfigDescription("Base magic source amount needed for secondary attack.\nYou can set it to use either\nStamina, Eitr or Both", new AcceptableValueRange<float>(5, 300)));
            _lightningScepterSource = Plugin._Instance.config("Lightning Scepter", "Magic Source", MagicSource.Eitr,
                new ConfigDescription("What fuels your magic?"));
        }

        /// <summary>
        /// Registers the beginners book's Eitr bonus at 24 within 1 to 50. It is the only book
        /// entry without the ShowRangeAsPercent hint and with a cap of 50 rather than 100.
        /// </summary>
        private static void BeginnersBook()
        {
            _beginnersBookEitr = Plugin._Instance.config("Beginners Magic Book", "Eitr Bonus", 24f,
                new ConfigDescription("Beginners magic book eitr bonus.", new AcceptableValueRange<float>(1, 50)),
                true);
        }

        /// <summary>
        /// Registers the advance book's Eitr bonus. Its default of 48 is double the beginners
        /// book's 24, and its cap of 100 matches the druids tome.
        /// </summary>
        private static void AdvanceBook()
        {
            _advanceBookEitr = Plugin._Instance.config("Advance Magic Book", "Eitr Bonus", 48f,
                new ConfigDescription("Advance magic book eitr bonus.", new AcceptableValueRange<float>(1, 100),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
        }

        /// <summary>
        /// Registers the druids tome's Eitr bonus, the highest book default at 62 within 1 to 100.
        /// </summary>
        private static void DruidsTome()
        {
            _druidsTomeEitr = Plugin._Instance.config("Druids Tome", "Eitr Bonus", 62f,
                new ConfigDescription("Druids tome eitr bonus.", new AcceptableValueRange<float>(1, 100),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
        }

        /// <summary>
        /// Registers the Dvergr belt's Eitr regen entry. Its default of 1 already sits at the top
        /// of the 0 to 1 range, so it can only be lowered. As with every belt entry, no trailing
        /// true is passed.
        /// </summary>
        private static void DvergrBelt()
        {
            _dvergrBeltBonus = Plugin._Instance.config("Dvergrs Belt", "Eitr Regen", 1f,
                new ConfigDescription("Dvergr belts eitr regen bonus.", new AcceptableValueRange<float>(0, 1)));
        }

        private static void EitrBelt()
        {
            // This is the only belt entry with a cap of 100. The other belts cap at 50, 5 or 1.
            _eitrBeltEitrBonus = Plugin._Instance.config("Wizards Belt", "Eitr Bonus", 72f,
                new ConfigDescription("Eitr belts eitr bonus.", new AcceptableValueRange<float>(1, 100),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));
        }

        /// <summary>
        /// Registers the elementalist belt's elemental magic bonus, 30 by default within 1 to 50.
        /// The necromancer belt uses the same default and bounds for its blood magic bonus.
        /// </summary>
        private static void ElementalistBelt()
        {
            _elementalistBeltBonus = Plugin._Instance.config("Elementalist Belt", "ElementalMagic Bonus", 30f,
                new ConfigDescription("Elementalist belts elemental magic bonus.", new AcceptableValueRange<float>(1, 50)));
        }

        /// <summary>
        /// Per its description this entry is a multiplier for elemental damage types, not an added
        /// bonus. Its floor of 1 is the neutral value for multiplication, and the default of 3 is
        /// three times that.
        /// </summary>
        private static void HogwartsBelt()
        {
            _hogwartsBeltBonus = Plugin._Instance.config("Hogwarts Belt", "Multiplier", 3f,
                new ConfigDescription("Elemental damages multiplier.\n(ie. Fire, Frost, Poison, Lightning, Spirit)", new AcceptableValueRange<float>(1, 5)));
        }

        /// <summary>
        /// Registers the necromancer belt's blood magic bonus, 30 by default within 1 to 50,
        /// mirroring the elementalist belt.
        /// </summary>
        private static void NecromancerBelt()
        {
            _necromancerBeltBonus = Plugin._Instance.config("Necromancers Belt", "BloodMagic Bonus", 30f,
                new ConfigDescription("Necromancer belts blood magic bonus.", new AcceptableValueRange<float>(1, 50)));
        }
        
        /// <summary>
        /// Every totem helper from here to ValkyrieTotem registers a Summon Cooldown key with the
        /// same default of 60 and bounds of 5 to 300. Only the section name differs, so each totem
        /// is tuned separately.
        /// </summary>
        private static void BjornTotem()
        {
            _bjornTotemCD = Plugin._Instance.config("Bjorn Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void VileTotem()
        {
            _vileTotemCD = Plugin._Instance.config("Vile Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void CrystalTotem()
        {
            _crystalTotemCooldown = Plugin._Instance.config("Crystal Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void AsksvinTotem()
        {
            _asksvinTotemCD = Plugin._Instance.config("Asksvin Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void CharredTotem()
        {
            _charredTotemCD = Plugin._Instance.config("Charred Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void DrakeTotem()
        {
            _drakeTotemCD = Plugin._Instance.config("Drake Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void SeekerTotem()
        {
            _seekerTotemCD = Plugin._Instance.config("Seeker Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }
        
        private static void ValkyrieTotem()
        {
            _valkyrieTotemCD = Plugin._Instance.config("Valkyrie Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.", new AcceptableValueRange<float>(5, 300)));
        }

        /// <summary>
        /// Registers the Eikthyr staff's projectile AOE radius, default 3 within 1 to 5. The
        /// description says the radius is scaled by ElementalMagic's level, but no scaling is
        /// applied in this class, so the stored value is only the base.
        /// </summary>
        private static void EikthyrStaff()
        {
            _eikthyrStaffAOE = Plugin._Instance.config("Eikthyr Staff", "AOE Range", 3f,
                new ConfigDescription("Projectiles aoe range.\nScaled by ElementalMagic's level",
                    new AcceptableValueRange<float>(1, 5)));
        }

        /// <summary>
        /// LightningStaff, ArcticStaff, PoisonStaff and SurtlingStaff all register this same AOE
        /// Range key with a default of 3 and bounds of 1 to 5. Each writes only its own field.
        /// </summary>
        private static void LightningStaff()
        {
            _lightningStaffAOE = Plugin._Instance.config("Lightning Staff", "AOE Range", 3f,
                new ConfigDescription("Projectiles aoe range.\nScaled by ElementalMagic's level",
                    new AcceptableValueRange<float>(1, 5)));
        }

        private static void ArcticStaff()
        {
            _arcticStaffAOE = Plugin._Instance.config("Arctic Staff", "AOE Range", 3f,
                new ConfigDescription("Projectiles aoe range.\nScaled by ElementalMagic's level",
                    new AcceptableValueRange<float>(1, 5)));
        }

        /// <summary>
        /// Registers the healing staff's four entries. Heal Amount, Heal Duration and Heal Interval
        /// describe one heal over time, while Heal Cooldown stands apart. None of them passes the
        /// trailing true argument.
        /// </summary>
        private static void HealStaff()
        {
            // Per the description, the heal is split into Duration / Interval ticks. At defaults,
            // 10 / 0.5 gives 20 ticks, so 50 heals 2.5 per tick. At the range extremes, 30 / 0.1
            // gives 300 ticks, while 1 / 5 gives 0.2, less than one whole tick.
            _healOverTime = Plugin._Instance.config("Staff of Healing", "Heal Amount", 50f,
                new ConfigDescription("Base heal amount overtime divided by HealOverTimeTicks\n(HealOverTimeTicks = HealDuration / HealInterval)",
                    new AcceptableValueRange<float>(1, 500)));
            // Cooldown in seconds between heals, default 10 within 1 to 100. At defaults it equals
            // the default Heal Duration of 10.
            _healStaffCooldown = Plugin._Instance.config("Staff of Healing", "Heal Cooldown", 10f,
                new ConfigDescription("Healing cooldown in seconds.", new AcceptableValueRange<float>(1, 100)));
            _healOverTimeDuration = Plugin._Instance.config("Staff of Healing", "Heal Duration", 10f,
                new ConfigDescription("Heal overtime duration in seconds.",
                    new AcceptableValueRange<float>(1, 30)));
            // The interval has the smallest floor in this class, 0.1 seconds. With the 1 second
            // minimum duration, that still gives 1 / 0.1 = 10 ticks.
            _healOverTimeInterval = Plugin._Instance.config("Staff of Healing", "Heal Interval", 0.5f,
                new ConfigDescription("Heal overtime interval in seconds.",
                    new AcceptableValueRange<float>(0.1f, 5)));
        }

        /// <summary>
        /// Registers all eight Moders Heritage entries: an AOE radius of 5 in 1 to 10, chop,
        /// pickaxe and pierce damage in 0 to 100, frost damage in 0 to 200, Eitr and stamina drain,
        /// and the cooldown. Every entry except the cooldown passes a trailing true.
        /// </summary>
        private static void ModersHeritage()
        {
            _modersAoeRange = Plugin._Instance.config("Moders Heritage", "Aoe Range", 5f,
                new ConfigDescription("ModersHeritage ice shower aoe radius.",
                    new AcceptableValueRange<float>(1, 10),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            _modersChopDamage = Plugin._Instance.config("Moders Heritage", "Chop Damage", 50f,
                new ConfigDescription("ModersHeritage ice shower chop damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // Frost damage is the only Moders damage entry with a 200 cap and no
            // ShowRangeAsPercent hint. Its default of 120 exceeds the 100 cap of the other damage
            // types.
            _modersFrostDamage = Plugin._Instance.config("Moders Heritage", "Frost Damage", 120f,
                new ConfigDescription("ModersHeritage ice shower frost damage.",
                    new AcceptableValueRange<float>(0f, 200f)),
                true);
            _modersPickaxeDamage = Plugin._Instance.config("Moders Heritage", "Pickaxe Damage", 50f,
                new ConfigDescription("ModersHeritage ice shower pickaxe damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            _modersPierceDamage = Plugin._Instance.config("Moders Heritage", "Pierce Damage", 40f,
                new ConfigDescription("ModersHeritage ice shower pierce damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // The Eitr drain floor is 10, not 0, so unlike the stamina drain below it can never be
            // configured to cost nothing. Its default of 100 is more than three times the 30
            // stamina cost.
            _modersEitrDrain = Plugin._Instance.config("Moders Heritage", "Eitr Drain", 100f,
                new ConfigDescription("ModersHeritage ice shower eitr drain amount.",
                    new AcceptableValueRange<float>(10f, 300f)),
                true);
            _modersStaminaDrain = Plugin._Instance.config("Moders Heritage", "Stamina Drain", 30f,
                new ConfigDescription("ModersHeritage ice shower stamina drain amount.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // Filled here although declared under Set bonuses. Its floor of 0 permits no cooldown
            // at all, and it is the only Moders entry without the trailing true.
            _modersCooldown = Plugin._Instance.config("Moders Heritage", "Cooldown", 15f,
                new ConfigDescription("Cooldown timer for the next attack in seconds.",
                    new AcceptableValueRange<float>(0, 300)));
        }

        /// <summary>
        /// Neck totem cooldown, with the same default of 60 and bounds of 5 to 300 as the other
        /// totems.
        /// </summary>
        private static void NeckTotem()
        {
            _neckTotemCooldown = Plugin._Instance.config("Neck Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.",
                    new AcceptableValueRange<float>(5, 300)));
        }

        private static void PoisonStaff()
        {
            _poisonStaffAOE = Plugin._Instance.config("Poison Staff", "AOE Range", 3f,
                new ConfigDescription("Projectiles aoe range.\nScaled by ElementalMagic's level",
                    new AcceptableValueRange<float>(1, 5)));
        }

        private static void SurtlingStaff()
        {
            _surtlingStaffAOE = Plugin._Instance.config("Surtling Staff", "AOE Range", 3f,
                new ConfigDescription("Projectiles aoe range.\nScaled by ElementalMagic's level",
                    new AcceptableValueRange<float>(1, 5)));
        }

        private static void WolfTotem()
        {
            _wolfTotemCooldown = Plugin._Instance.config("Wolf Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in seconds.",
                    new AcceptableValueRange<float>(5, 300)));
        }

        /// <summary>
        /// Registers the eight Yagluths Heritage entries, mirroring ModersHeritage with blunt
        /// damage in place of pierce and fire in place of frost. Defaults and bounds line up one
        /// for one with the Moders entries, including the floor of 10 on Eitr drain and the floor
        /// of 0 on the cooldown.
        /// </summary>
        private static void YagluthsHeritage()
        {
            _yagluthAoeRange = Plugin._Instance.config("Yagluths Heritage", "Aoe Range", 5f,
                new ConfigDescription("YagluthsHeritage meteor shower aoe radius.",
                    new AcceptableValueRange<float>(1, 10),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            _yagluthBluntDamage = Plugin._Instance.config("Yagluths Heritage", "Blunt Damage", 40f,
                new ConfigDescription("YagluthsHeritage meteor shower blunt damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            _yagluthChopDamage = Plugin._Instance.config("Yagluths Heritage", "Chop Damage", 50f,
                new ConfigDescription("YagluthsHeritage meteor shower chop damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // Like the Moders frost damage, fire damage has the wider 0 to 200 range and no
            // ShowRangeAsPercent hint, with a default of 120.
            _yagluthFireDamage = Plugin._Instance.config("Yagluths Heritage", "Fire Damage", 120f,
                new ConfigDescription("YagluthsHeritage meteor shower fire damage.",
                    new AcceptableValueRange<float>(0f, 200f)), true);
            _yagluthPickaxeDamage = Plugin._Instance.config("Yagluths Heritage", "Pickaxe Damage", 50f,
                new ConfigDescription("YagluthsHeritage meteor shower pickaxe damage.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            _yagluthsEitrDrain = Plugin._Instance.config("Yagluths Heritage", "Eitr Drain", 100f,
                new ConfigDescription("YagluthsHeritage meteor shower eitr drain amount.",
                    new AcceptableValueRange<float>(10f, 300f)), true);
            _yagluthsStaminaDrain = Plugin._Instance.config("Yagluths Heritage", "Stamina Drain", 30f,
                new ConfigDescription("YagluthsHeritage meteor shower stamina drain amount.",
                    new AcceptableValueRange<float>(0f, 100f),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // Filled here although declared under Set bonuses. Like the Moders cooldown, it is the
            // only entry in its helper without the trailing true.
            _yagluthsCooldown = Plugin._Instance.config("Yagluths Heritage", "Cooldown", 15f,
                new ConfigDescription("Cooldown timer for the next attack in seconds.",
                    new AcceptableValueRange<float>(0, 300)));
        }

        /// <summary>
        /// Skull totem cooldown, the last of the four totem cooldowns declared in the totem region.
        /// </summary>
        private static void SkullTotem()
        {
            _skullTotemCooldown = Plugin._Instance.config("Skull Totem", "Summon Cooldown", 60f,
                new ConfigDescription("Cooldown timer for the next summon in secords.",
                    new AcceptableValueRange<float>(5, 300)));
        }

        /// <summary>
        /// Registers nineteen health and breath entries for summoned creatures and slimes, every
        /// one passing a trailing true. All health entries have a floor of 1, so no summon health
        /// can be set to 0. The slime breath damage entries have a floor of 0.
        /// </summary>
        private static void Others()
        {
            // Neck summon health, default 160 within 1 to 300, the lowest health cap in this
            // method.
            _neckzillaHealth = Plugin._Instance.config("Neck Summon", "Health", 160f,
                new ConfigDescription("Base health points of neckzilla.", new AcceptableValueRange<float>(1, 300)),
                true);
            // Section names here are the summon names, and the description can name the creature
            // differently, as with the Fenring Cultist Summon and occultist. Match by section when
            // searching the config.
            _occultistHealth = Plugin._Instance.config("Fenring Cultist Summon", "Health", 350f,
                new ConfigDescription("Base health points of occultist.", new AcceptableValueRange<float>(1, 500)),
                true);
            _toxicSlimeHealth = Plugin._Instance.config("Toxic Slime", "Health", 200f,
                new ConfigDescription("Base health points of toxicslime.", new AcceptableValueRange<float>(1, 500)),
                true);
            // Each slime's breath entry is a damage amount, 90 by default in 0 to 200. It is
            // stored under a key naming its element, in the same section as that slime's health.
            _toxicSlimeAoe = Plugin._Instance.config("Toxic Slime", "Toxic Breath", 90f,
                new ConfigDescription("ToxicSlime's toxic breath poison damage.",
                    new AcceptableValueRange<float>(0, 200)),
                true);
            _fierySlimeHealth = Plugin._Instance.config("Fiery Slime", "Health", 200f,
                new ConfigDescription("Base health points of fieryslime.", new AcceptableValueRange<float>(1, 500)),
                true);
            _fierySlimeAoe = Plugin._Instance.config("Fiery Slime", "Fiery Breath", 90f,
                new ConfigDescription("FierySlime's fiery breath fire damage.",
                    new AcceptableValueRange<float>(0, 200)),
                true);
            _frostySlimeHealth = Plugin._Instance.config("Frosty Slime", "Health", 200f,
                new ConfigDescription("Base health points of icycleslime.", new AcceptableValueRange<float>(1, 500)),
                true);
            _frostySlimeAoe = Plugin._Instance.config("Frosty Slime", "Frosty Breath", 90f,
                new ConfigDescription("FrostySlime's frosty breath frost damage.",
                    new AcceptableValueRange<float>(0, 200)),
                true);
            _lightningSlimeHealth = Plugin._Instance.config("Lightning Slime", "Health", 200f,
                new ConfigDescription("Base health points of lightningslime.", new AcceptableValueRange<float>(1, 500)),
                true);
            _lightningSlimeAoe = Plugin._Instance.config("Lightning Slime", "Lightning Breath", 90f,
                new ConfigDescription("LightningSlime's lightning breath lightning damage.",
                    new AcceptableValueRange<float>(0, 200)),
                true);
            // Armored skeleton health is the only entry in this method with the ShowRangeAsPercent
            // hint, with a default of 500 in 1 to 1000.
            _armoredSkeletonHealth = Plugin._Instance.config("Armored Skeleton", "Health", 500f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 1000),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }), true);
            // The next four summons share a 1 to 1500 cap, with defaults from 250 to 900. The
            // Charred summon has two health entries: melee at 700 and range at 350.
            _asksvinHealth = Plugin._Instance.config("Asksvin Summon", "Health", 900f,
                new ConfigDescription("Base health points.",
                new AcceptableValueRange<float>(1, 1500)), true);
            _charredMeleeHealth = Plugin._Instance.config("Charred Melee Summon", "Health", 700f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 1500)), true);
            _charredRangeHealth = Plugin._Instance.config("Charred Range Summon", "Health", 350f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 1500)), true);
            _drakeHealth = Plugin._Instance.config("Drake Summon", "Health", 250f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 1500)), true);
            // The last four summons use a 1 to 2000 cap. Seeker brute and valkyrie default to
            // 1600, leaving 400 of headroom, while bjorn defaults to 900 and vile to 1300.
            _seekerBruteHealth = Plugin._Instance.config("Seeker Brute Summon", "Health", 1600f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 2000)), true);
            _valkyrieHealth = Plugin._Instance.config("Valkyrie Summon", "Health", 1600f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 2000)), true);
            _bjornHealth = Plugin._Instance.config("Bjorn Summon", "Health", 900f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 2000)), true);
            _vileHealth = Plugin._Instance.config("Vile Summon", "Health", 1300f,
                new ConfigDescription("Base health points.",
                    new AcceptableValueRange<float>(1, 2000)), true);
        }
    }
}
