/*
 * Puts the friendly summons' attack items into the object database and keeps their damage in step
 * with the settings. Init checks the database first, then runs one method per creature. Each
 * method adds its attack prefabs through Helper.AddClonedObject. For every damage setting it
 * subscribes a handler to the BepInEx SettingChanged event and copies the setting's current value
 * onto the prefab's ItemDrop shared damage fields. The only shared state is those PrefabSetup
 * prefabs, which the handlers keep writing to for as long as they stay subscribed.
 */
using MagicPlugin.Utils;

namespace MagicPlugin.Functions
{
    public static class RegisterSummonAttacksToObjectDB
    {
        /// <summary>
        /// This is read on every access, so each use sees whatever ObjectDB.instance holds at that
        /// moment rather than a value cached earlier.
        /// </summary>
        private static ObjectDB _objectDB => ObjectDB.instance;

        public static void Init()
        {
            // When Helper.ObjectDBAwake reports false, Init returns before any registration or
            // subscription, so nothing is left half registered.
            if (!Helper.ObjectDBAwake()) { return; }

            // Every run of Init subscribes a new set of handlers. After two runs, each setting
            // change is written twice, with the same final value.
            Neckzilla();
            Occultist();
            ToxicSlime();
            FierySlime();
            FrostySlime();
            LightningSlime();
        }

        /// <summary>
        /// Registers two attack prefabs. The neck attack gets slash and poison from separate
        /// settings, while the bite attack takes only slash, from _neckzillaAtkDmg2.
        /// </summary>
        private static void Neckzilla()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._neckAttack, true);
            Helper.AddClonedObject(_objectDB, PrefabSetup._biteAttack, true);

            // The handler ignores its sender and event arguments and reads .Value again, so the
            // prefab always gets the latest value; for example, changing the setting to 40 sets
            // m_slash to 40 when the event fires.
            ConfigSetup._neckzillaAtkDmgSlash.SettingChanged += (_, _) => PrefabSetup._neckAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._neckzillaAtkDmgSlash.Value;
            // Applying the value right after subscribing sets the starting state, because the
            // handler runs only when the setting changes.
            PrefabSetup._neckAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._neckzillaAtkDmgSlash.Value;

            ConfigSetup._neckzillaAtkDmgPoison.SettingChanged += (_, _) => PrefabSetup._neckAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = ConfigSetup._neckzillaAtkDmgPoison.Value;
            PrefabSetup._neckAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = ConfigSetup._neckzillaAtkDmgPoison.Value;

            ConfigSetup._neckzillaAtkDmg2.SettingChanged += (_, _) => PrefabSetup._biteAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._neckzillaAtkDmg2.Value;
            PrefabSetup._biteAttack.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._neckzillaAtkDmg2.Value;
        }

        /// <summary>
        /// Three attack prefabs, each with its own settings: the two claw attacks get both slash
        /// and fire, and the flames attack gets only fire.
        /// </summary>
        private static void Occultist()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._attackFireClaw, true);
            Helper.AddClonedObject(_objectDB, PrefabSetup._attackFireClawDouble, true);
            Helper.AddClonedObject(_objectDB, PrefabSetup._attackFlames, true);

            ConfigSetup._occultistAtk1Slash.SettingChanged += (_, _) => PrefabSetup._attackFireClaw.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._occultistAtk1Slash.Value;
            PrefabSetup._attackFireClaw.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._occultistAtk1Slash.Value;

            ConfigSetup._occultistAtk1Fire.SettingChanged += (_, _) => PrefabSetup._attackFireClaw.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk1Fire.Value;
            PrefabSetup._attackFireClaw.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk1Fire.Value;

            ConfigSetup._occultistAtk2Slash.SettingChanged += (_, _) => PrefabSetup._attackFireClawDouble.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._occultistAtk2Slash.Value;
            PrefabSetup._attackFireClawDouble.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_slash = ConfigSetup._occultistAtk2Slash.Value;

            ConfigSetup._occultistAtk2Fire.SettingChanged += (_, _) => PrefabSetup._attackFireClawDouble.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk2Fire.Value;
            PrefabSetup._attackFireClawDouble.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk2Fire.Value;

            ConfigSetup._occultistAtk3Fire.SettingChanged += (_, _) => PrefabSetup._attackFlames.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk3Fire.Value;
            PrefabSetup._attackFlames.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._occultistAtk3Fire.Value;
        }

        /// <summary>
        /// Each slime has one area attack and one setting, which feeds the single damage type of
        /// its element: poison here, then fire, frost and lightning below.
        /// </summary>
        private static void ToxicSlime()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._toxicSlimeAttackAOE, true);

            ConfigSetup._toxicSlimeAoe.SettingChanged += (_, _) => PrefabSetup._toxicSlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = ConfigSetup._toxicSlimeAoe.Value;
            PrefabSetup._toxicSlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_poison = ConfigSetup._toxicSlimeAoe.Value;
        }

        private static void FierySlime()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._fierySlimeAttackAOE, true);

            ConfigSetup._fierySlimeAoe.SettingChanged += (_, _) => PrefabSetup._fierySlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._fierySlimeAoe.Value;
            PrefabSetup._fierySlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_fire = ConfigSetup._fierySlimeAoe.Value;
        }

        private static void FrostySlime()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._icySlimeAttackAOE, true);

            // _frostySlimeAoe drives the frost damage of _icySlimeAttackAOE, so the setting and
            // prefab names differ for this creature.
            ConfigSetup._frostySlimeAoe.SettingChanged += (_, _) => PrefabSetup._icySlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_frost = ConfigSetup._frostySlimeAoe.Value;
            PrefabSetup._icySlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_frost = ConfigSetup._frostySlimeAoe.Value;
        }

        private static void LightningSlime()
        {
            Helper.AddClonedObject(_objectDB, PrefabSetup._lightningSlimeAttackAOE, true);

            ConfigSetup._lightningSlimeAoe.SettingChanged += (_, _) => PrefabSetup._lightningSlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_lightning = ConfigSetup._lightningSlimeAoe.Value;
            // Only m_lightning is written here; the other damage fields on this prefab keep
            // whatever values they already held.
            PrefabSetup._lightningSlimeAttackAOE.GetComponent<ItemDrop>().m_itemData.m_shared.m_damages.m_lightning = ConfigSetup._lightningSlimeAoe.Value;
        }
    }
}
