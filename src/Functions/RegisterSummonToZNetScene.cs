/*
 * Registers the friendly summon creatures with the network scene and builds one extra summon. Init
 * returns early unless Helper.ZNetSceneAwake reports true. It then adds each creature prefab
 * through Helper.AddClonedObject and ties its Humanoid m_health to a setting, both now and on
 * every SettingChanged. Finally it clones a friendly skeleton into the armored summon and points
 * the skull totem projectile's SpawnAbility at it, so the order of these steps matters.
 */
using System.Linq;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions
{
    public abstract class RegisterSummonToZNetScene
    {
        private static ZNetScene _zNetScene => ZNetScene.instance;

        public static void Init()
        {
            if (!Helper.ZNetSceneAwake()) { return; }

            Neckzilla();
            Occultist();
            ToxicSlime();
            FierySlime();
            FrostySlime();
            LightningSlime();
            // CreateSummon must run before SkullTotemSpawn. It assigns
            // PrefabSetup._armoredSkellies, which SkullTotemSpawn puts in the spawn list; in the
            // reverse order the list would hold whatever the field held before, possibly null.
            CreateSummon();

            SkullTotemSpawn();
        }

        private static void Neckzilla()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._neckFriendly, true);

            // The handler writes only to the prefab's Humanoid component, not to any creature
            // already created from it; for example, a setting of 500 makes the prefab's m_health
            // 500.
            ConfigSetup._neckzillaHealth.SettingChanged += (_, _) => PrefabSetup._neckFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._neckzillaHealth.Value;
            PrefabSetup._neckFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._neckzillaHealth.Value;
        }

        private static void Occultist()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._cultistFriendly, true);

            ConfigSetup._occultistHealth.SettingChanged += (_, _) => PrefabSetup._cultistFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._occultistHealth.Value;
            PrefabSetup._cultistFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._occultistHealth.Value;
        }

        private static void ToxicSlime()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._toxicSlimeFriendly, true);

            ConfigSetup._toxicSlimeHealth.SettingChanged += (_, _) => PrefabSetup._toxicSlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._toxicSlimeHealth.Value;
            PrefabSetup._toxicSlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._toxicSlimeHealth.Value;
        }

        private static void FierySlime()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._fierySlimeFriendly, true);

            ConfigSetup._fierySlimeHealth.SettingChanged += (_, _) => PrefabSetup._fierySlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._fierySlimeHealth.Value;
            PrefabSetup._fierySlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._fierySlimeHealth.Value;
        }

        private static void FrostySlime()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._icySlimeFriendly, true);

            ConfigSetup._frostySlimeHealth.SettingChanged += (_, _) => PrefabSetup._icySlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._frostySlimeHealth.Value;
            PrefabSetup._icySlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._frostySlimeHealth.Value;
        }

        private static void LightningSlime()
        {
            Helper.AddClonedObject(_zNetScene, PrefabSetup._lightningSlimeFriendly, true);

            ConfigSetup._lightningSlimeHealth.SettingChanged += (_, _) => PrefabSetup._lightningSlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._lightningSlimeHealth.Value;
            PrefabSetup._lightningSlimeFriendly.GetComponent<Humanoid>().m_health = ConfigSetup._lightningSlimeHealth.Value;
        }

        private static void CreateSummon()
        {
            // Clones the scene's "Skeleton_Friendly" prefab under a new name, so that prefab must
            // already be registered in the scene when this runs.
            PrefabSetup._armoredSkellies = Helper.Clone(_zNetScene.GetPrefab("Skeleton_Friendly"), "BMP_ArmoredSkellies");
            // Passing false means the clone does not keep its world position and takes on the
            // container's space instead.
            PrefabSetup._armoredSkellies.transform.SetParent(Plugin._PrefabContainer.transform, false);
            PrefabSetup._armoredSkellies.GetComponent<Humanoid>().m_name = "$bmp_armoredskellies";

            PrefabSetup._armoredSkellies.AddComponent<ArmoredSkeleton>();

            // Searches every loaded RuntimeAnimatorController, including ones not in the scene,
            // for "Player_animator". If none is loaded, FirstOrDefault yields null and the
            // Animator receives that null.
            var playerAnimController = Resources.FindObjectsOfTypeAll<RuntimeAnimatorController>().FirstOrDefault(x => x.name == "Player_animator");
            // Only the first Animator found under the clone gets the controller.
            PrefabSetup._armoredSkellies.GetComponentInChildren<Animator>().runtimeAnimatorController = playerAnimController;

            Helper.AddClonedObject(_zNetScene, PrefabSetup._armoredSkellies, true);
        }

        private static void SkullTotemSpawn()
        {
            var spawnAbility = PrefabSetup._skullTotemProjectile.GetComponent<SpawnAbility>();

            // Replaces the whole spawn list with a single entry, so the totem spawns only the
            // armored skeleton.
            spawnAbility.m_spawnPrefab = new[] { PrefabSetup._armoredSkellies };

            // Also replaces any earlier pre-spawn effects with one entry: the
            // "fx_summon_skeleton_spawn" prefab, enabled, variant 0.
            spawnAbility.m_preSpawnEffects.m_effectPrefabs = new[]
            {
                new EffectList.EffectData {m_enabled = true, m_prefab = _zNetScene.GetPrefab("fx_summon_skeleton_spawn"), m_variant = 0}
            };

            Helper.AddClonedObject(_zNetScene, PrefabSetup._skullTotemProjectile, true);
        }
    }
}
