/*
 * Registers the friendly creature prefabs and their attack prefabs from Plugin._magicBundle,
 * creates one float config entry per health or damage value, and copies each value onto its
 * prefab. Init is the only entry point and calls one private setup method per creature in a fixed
 * order. Every setup method follows the same steps: register its prefabs, create an entry,
 * subscribe a SettingChanged handler that writes later edits, then write the current value once.
 * The handlers capture the local prefab variables, so every later change lands on the same objects
 * registered here.
 */
using System;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace MagicPlugin.Functions
{
    /// <summary>
    /// Holds only static members and is used through Init; nothing in it needs an instance.
    /// </summary>
    public abstract class SummonSetup
    {
        #region Custom Summons Config 

        /// <summary>
        /// These entries start as null! and are assigned only inside the setup methods, so reading
        /// one before Init has run gives null.
        /// </summary>
        private static ConfigEntry<float> _neckzillaHealth = null!;
        private static ConfigEntry<float> _neckzillaAtkDmgSlash = null!;
        private static ConfigEntry<float> _neckzillaAtkDmgPoison = null!;
        private static ConfigEntry<float> _neckzillaAtkDmg2 = null!;

        private static ConfigEntry<float> _occultistHealth = null!;
        private static ConfigEntry<float> _occultistAtk1Slash = null!;
        private static ConfigEntry<float> _occultistAtk1Fire = null!;
        private static ConfigEntry<float> _occultistAtk2Slash = null!;
        private static ConfigEntry<float> _occultistAtk2Fire = null!;
        private static ConfigEntry<float> _occultistAtk3Fire = null!;

        private static ConfigEntry<float> _toxicSlimeHealth = null!;
        private static ConfigEntry<float> _toxicSlimeAoe = null!;

        private static ConfigEntry<float> _fierySlimeHealth = null!;
        private static ConfigEntry<float> _fierySlimeAoe = null!;

        private static ConfigEntry<float> _frostySlimeHealth = null!;
        private static ConfigEntry<float> _frostySlimeAoe = null!;

        private static ConfigEntry<float> _lightningSlimeHealth = null!;
        private static ConfigEntry<float> _lightningSlimeAoe = null!;

        /// <summary>
        /// BepInEx keys each saved value by section plus key string. Renaming a section or key
        /// therefore stops the values saved under the old name from loading, and the defaults apply
        /// again. The numeric prefix sets where each section falls when sections are ordered by
        /// name.
        /// </summary>
        private const string neckzillaSection = "4- Neckzilla Config";
        private const string occultistSection = "5- Occultist Config";
        private const string toxicSlimeSection = "6- ToxicSlime Config";
        private const string fierySlimeSection = "7- FierySlime Config";
        private const string frostySlimeSection = "8- IcycleSlime Config";
        private const string lightningSlimeSection = "9- LightningSlime Config";

        #endregion
        /// <summary>
        /// Plugin._Instance must be assigned before this runs, because every setup method calls its
        /// config method. The calls run one after another with no error handling. An exception in
        /// one creature's setup, such as a missing component, skips every creature after it.
        /// </summary>
        public static void Init()
        {   
            Neckzilla();
            Occultist();
            ToxicSlime();
            FierySlime();
            FrostySlime();
            LightningSlime();
        }

        /// <summary>
        /// Each value is wired twice. The SettingChanged lambda writes later edits, and the direct
        /// assignment right after it applies the loaded or default value now. Without that second
        /// write, the prefab would keep the bundle's own numbers until the first edit.
        /// </summary>
        private static void Neckzilla()
        {
            var prefab = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_NeckFriendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_NeckFriendly_Attack");
            var prefab3 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_NeckFriendly_Biteattack");

            // AcceptableValueRange makes BepInEx clamp the value. A saved health of 0 is read as
            // 1, and 450 is read as 300. The lower bound of 1 keeps the prefab from starting with
            // zero health.
            _neckzillaHealth = Plugin._Instance.config(neckzillaSection, "Health", 160f, new ConfigDescription("Base health points of neckzilla.", new AcceptableValueRange<float>(1f, 300f)));
            // GetComponent is called again on every change rather than cached. It assumes the
            // prefab has a Humanoid; if it does not, GetComponent returns null and the assignment
            // throws.
            _neckzillaHealth.SettingChanged += (_, _) => { prefab.GetComponent<Humanoid>().m_health = _neckzillaHealth.Value; };
            prefab.GetComponent<Humanoid>().m_health = _neckzillaHealth.Value;

            _neckzillaAtkDmgSlash = Plugin._Instance.config(neckzillaSection, "Bite Attack Slash", 5f, new ConfigDescription("Neckzilla's bite attack slash damage.", new AcceptableValueRange<float>(0f, 100f)));
            // prefab2 takes two damage types from two separate entries. Each handler writes only
            // its own field, so editing the slash entry leaves the poison value on the same prefab
            // untouched.
            _neckzillaAtkDmgSlash.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _neckzillaAtkDmgSlash.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _neckzillaAtkDmgSlash.Value;

            _neckzillaAtkDmgPoison = Plugin._Instance.config(neckzillaSection, "Bite Attack Poison", 5f, new ConfigDescription("Neckzilla's bite attack poison damage.", new AcceptableValueRange<float>(0f, 100f)));
            _neckzillaAtkDmgPoison.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = _neckzillaAtkDmgPoison.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = _neckzillaAtkDmgPoison.Value;

            _neckzillaAtkDmg2 = Plugin._Instance.config(neckzillaSection, "Claw Attack", 6f, new ConfigDescription("Neckzilla's claw attack slash damage.", new AcceptableValueRange<float>(0f, 100f)));
            _neckzillaAtkDmg2.SettingChanged += (_, _) => { prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _neckzillaAtkDmg2.Value; };
            prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _neckzillaAtkDmg2.Value;
        }

        /// <summary>
        /// Health and damage are split across four prefabs. The creature's Humanoid gets health,
        /// prefab2 and prefab3 each get a slash and a fire value from separate entries, and prefab4
        /// gets fire only. Health allows 1 to 500 and each damage value 0 to 100, so a saved fire
        /// damage of 120 is clamped to 100.
        /// </summary>
        private static void Occultist()
        {
            var prefab1 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CultistFriendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CultistFriendly_Attack_Fireclaw");
            var prefab3 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CultistFriendly_Attack_Fireclaw_Double");
            var prefab4 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CultistFriendly_Attack_Flames");

            _occultistHealth = Plugin._Instance.config(occultistSection, "Health", 350f, new ConfigDescription("Base health points of occultist.", new AcceptableValueRange<float>(1f, 500f)));
            _occultistHealth.SettingChanged += (_, _) => { prefab1.GetComponent<Humanoid>().m_health = _occultistHealth.Value; };
            prefab1.GetComponent<Humanoid>().m_health = _occultistHealth.Value;

            // A damage of 0 is inside the range, which zeroes that damage type while the other
            // stays. For example, slash 0 with fire 40 leaves prefab2 with fire damage only.
            _occultistAtk1Slash = Plugin._Instance.config(occultistSection, "FireClaw Slash Damage", 35f, new ConfigDescription("Occultist's fireclaw slash damage.", new AcceptableValueRange<float>(0f, 100f)));
            _occultistAtk1Slash.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _occultistAtk1Slash.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _occultistAtk1Slash.Value;

            _occultistAtk1Fire = Plugin._Instance.config(occultistSection, "FireClaw Fire Damage", 40f, new ConfigDescription("Occultist's fireclaw fire damage.", new AcceptableValueRange<float>(0f, 100f)));
            _occultistAtk1Fire.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk1Fire.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk1Fire.Value;

            _occultistAtk2Slash = Plugin._Instance.config(occultistSection, "FireClaw Double Slash Damage", 35f, new ConfigDescription("Occultist's fireclaw double slash damage.", new AcceptableValueRange<float>(0f, 100f)));
            _occultistAtk2Slash.SettingChanged += (_, _) => { prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _occultistAtk2Slash.Value; };
            prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = _occultistAtk2Slash.Value;

            _occultistAtk2Fire = Plugin._Instance.config(occultistSection, "FireClaw Double Fire Damage", 40f, new ConfigDescription("Occultist's fireclaw double fire damage.", new AcceptableValueRange<float>(0f, 100f)));
            _occultistAtk2Fire.SettingChanged += (_, _) => { prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk2Fire.Value; };
            prefab3.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk2Fire.Value;

            // Only m_fire is written on prefab4; any slash or other damage the bundle gave this
            // prefab stays as it was.
            _occultistAtk3Fire = Plugin._Instance.config(occultistSection, "AttackFlames Fire Damage", 50f, new ConfigDescription("Occultist's attackflames fire damage.", new AcceptableValueRange<float>(0f, 100f)));
            _occultistAtk3Fire.SettingChanged += (_, _) => { prefab4.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk3Fire.Value; };
            prefab4.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _occultistAtk3Fire.Value;
        }

        /// <summary>
        /// The slime setups differ only in prefab names, section, and which damage field the AoE
        /// prefab receives: poison here, then fire, frost and lightning in the three methods below.
        /// Breath damage allows 0 to 200, twice the upper bound used for the other creatures'
        /// attacks.
        /// </summary>
        private static void ToxicSlime()
        {
            var prefab = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_ToxicSlime_Friendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_ToxicSlime_Attack_AOE");

            _toxicSlimeHealth = Plugin._Instance.config(toxicSlimeSection, "Health", 200f, new ConfigDescription("Base health points of toxicslime.", new AcceptableValueRange<float>(1f, 500f)));
            _toxicSlimeHealth.SettingChanged += (_, _) => { prefab.GetComponent<Humanoid>().m_health = _toxicSlimeHealth.Value; };
            prefab.GetComponent<Humanoid>().m_health = _toxicSlimeHealth.Value;

            // Only m_poison is written. Any other damage types the AoE prefab already carries from
            // the bundle are left as they are.
            _toxicSlimeAoe = Plugin._Instance.config(toxicSlimeSection, "Toxic Breath", 90f, new ConfigDescription("ToxicSlime's toxic breath poison damage.", new AcceptableValueRange<float>(0f, 200f)));
            _toxicSlimeAoe.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = _toxicSlimeAoe.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = _toxicSlimeAoe.Value;
        }

        private static void FierySlime()
        {
            var prefab = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_FierySlime_Friendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_FierySlime_Attack_AOE");

            _fierySlimeHealth = Plugin._Instance.config(fierySlimeSection, "Health", 200f, new ConfigDescription("Base health points of fieryslime.", new AcceptableValueRange<float>(1f, 500f)));
            _fierySlimeHealth.SettingChanged += (_, _) => { prefab.GetComponent<Humanoid>().m_health = _fierySlimeHealth.Value; };
            prefab.GetComponent<Humanoid>().m_health = _fierySlimeHealth.Value;

            _fierySlimeAoe = Plugin._Instance.config(fierySlimeSection, "Fiery Breath", 90f, new ConfigDescription("FierySlime's fiery breath fire damage.", new AcceptableValueRange<float>(0f, 200f)));
            // Same pattern as the toxic breath, but the value goes to m_fire. Its default of 90
            // matches the other breaths.
            _fierySlimeAoe.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _fierySlimeAoe.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = _fierySlimeAoe.Value;
        }

        private static void FrostySlime()
        {
            var prefab = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_IcycleSlime_Friendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_IcycleSlime_Attack_AOE");

            _frostySlimeHealth = Plugin._Instance.config(frostySlimeSection, "Health", 200f, new ConfigDescription("Base health points of icycleslime.", new AcceptableValueRange<float>(1f, 500f)));
            _frostySlimeHealth.SettingChanged += (_, _) => { prefab.GetComponent<Humanoid>().m_health = _frostySlimeHealth.Value; };
            prefab.GetComponent<Humanoid>().m_health = _frostySlimeHealth.Value;

            // The breath value is written to m_frost on the AoE prefab.
            _frostySlimeAoe = Plugin._Instance.config(frostySlimeSection, "Frosty Breath", 90f, new ConfigDescription("FrostySlime's frosty breath frost damage.", new AcceptableValueRange<float>(0f, 200f)));
            _frostySlimeAoe.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_frost = _frostySlimeAoe.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_frost = _frostySlimeAoe.Value;
        }

        /// <summary>
        /// This is the last setup in Init's sequence, so it is the one skipped whenever any earlier
        /// setup throws.
        /// </summary>
        private static void LightningSlime()
        {
            var prefab = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_LightningSlime_Friendly");
            var prefab2 = PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_LightningSlime_Attack_AOE");

            _lightningSlimeHealth = Plugin._Instance.config(lightningSlimeSection, "Health", 200f, new ConfigDescription("Base health points of lightningslime.", new AcceptableValueRange<float>(1f, 500f)));
            _lightningSlimeHealth.SettingChanged += (_, _) => { prefab.GetComponent<Humanoid>().m_health = _lightningSlimeHealth.Value; };
            prefab.GetComponent<Humanoid>().m_health = _lightningSlimeHealth.Value;

            _lightningSlimeAoe = Plugin._Instance.config(lightningSlimeSection, "Lightning Breath", 90f, new ConfigDescription("LightningSlime's lightning breath lightning damage.", new AcceptableValueRange<float>(0f, 200f)));
            // The breath value is written to m_lightning. The health and breath entries are
            // independent, so changing one never touches the other prefab.
            _lightningSlimeAoe.SettingChanged += (_, _) => { prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_lightning = _lightningSlimeAoe.Value; };
            prefab2.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_lightning = _lightningSlimeAoe.Value;
        }
    }
}
