/*
 * Registers the staves' effect, sound, projectile and spawn prefabs from Plugin.magicBundle by
 * their exact asset names through ItemManager's PrefabManager, so that other code and prefabs can
 * refer to them by name. All of the work happens in the single static Init call. Init must run
 * only once Plugin.magicBundle holds the loaded bundle, because every registration reads that
 * field. The calls do not depend on one another, and the grouping below follows the name prefixes
 * only.
 */
using ItemManager;
using UnityEngine;

namespace MagicPlugin.Utils
{
    /// <summary>
    /// Declared abstract with only static members, so it is never instantiated and callers use
    /// PrefabRegistration.Init directly.
    /// </summary>
    internal abstract class PrefabRegistration
    {
        /// <summary>
        /// Each line passes the same bundle and one asset name string, used verbatim, so renaming
        /// an asset in the bundle means editing the matching literal here.
        /// </summary>
        public static void Init()
        {
            // Assets whose names carry the CultistFriendly tag: an Attack_Flames_AOE plus flame,
            // footstep, sound, hurt and death effects. Two of the literals spell it
            // Cultistfriendly, and they must stay exactly as written to match their assets.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_CultistFriendly_Attack_Flames_AOE");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_CultistFriendly_Flames");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Jog");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Run");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Cultistfriendly_Footstep_Snow_Jog");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Snow_Run");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Water");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Alerted");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Claw_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Fireclaw");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Footstep_Swim");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Cultistfriendly_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_CultistFriendly_Idle");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_CultistFriendly_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_CultistFriendly_Hurt");

            // EikthyrsStaff assets. CharacterPatch checks the $bmp_eikthyrsstaff weapon name
            // rather than any of these prefabs, so renaming them does not change the stun immunity
            // behaviour.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_EikthyrsStaff_Lightning_AOE");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_EikthyrsStaff_Projectile");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_EikthyrsStaff_Hit_Camshake");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_EikthyrsStaff_Lightning_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_EikthyrsStaff_Swing_Camshake");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Swing");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_EikthyrsStaff_Clubhit");

            // ArcticStaff assets: the ice projectile, the Iceblocker object, and the launch, hit
            // and destroyed sound and visual effects for each of them.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_ArcticStaff_Ice_Projectile");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_ArcticStaff_Iceblocker");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_ArcticStaff_Iceshard_Launch");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_ArcticStaff_Ice_Destroyed");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_ArcticStaff_Ice_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_ArcticStaff_Start");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit_2");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ArcticStaff_Iceblocker_Destroyed");

            // NeckFriendly sound and visual effects, grouped like the CultistFriendly set above
            // but without footsteps or an attack prefab.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_NeckFriendly_Alerted");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_NeckFriendly_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_NeckFriendly_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_NeckFriendly_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_NeckFriendly_Idle");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_NeckFriendly_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_NeckFriendly_Hit");
            
            // Spawn prefab named for the NeckTotem. It is registered apart from the NeckFriendly
            // effects but in the same pass.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_NeckTotem_Neck_Spawn");

            // SurtlingStaff projectile, throw sound and explosion, followed by the WolfTotem spawn
            // prefab, which shares nothing with the staff except its place in this list.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_SurtlingStaff_Explosion");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_SurtlingStaff_Bomb_Throw");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_SurtlingStaff_Projectile");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_WolfTotem_Cultist_Spawn");
            
            // A single camera shake effect, named for blocking with a staff.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Staff_Block_Camshake");
            
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Summon_Backstab");
            
            // Further effects with the Fx_Summon prefix, kept in one group with the backstab
            // effect above.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Summon_Crit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Summon_NeckCultist");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Summon_NeckCultist_Spawn");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Summon_Pet");
            
            // Sounds and visuals not tied to one staff: hits, blocking on wood, block sparks,
            // soothed creatures and water surfaces.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Greydwarf_Attack_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Wood_Blocked");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_Blocked");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_Creature_Soothed");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_Hitsparks");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_Water_Surface");

            // Start effect for healing. The ailment cleansing itself is done in
            // HealSetup.HealGroup and not by this prefab.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Heal_Start");

            // Heal staff area prefab. If it carries an Aoe component, its hits pass through
            // AoePatch's OnHit prefix like those of any other Aoe.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Staff_Heal_AOE");
            
            // Spawn prefab named for the CrystalTotem.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_CrystalTotem_Poring_Spawn");
            
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Metal_Shield_Blocked");
            
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_Land_Water");
            
            // Blob sounds, registered once for the four slime variants whose visuals follow.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Alerted");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Idle");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Jump");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Sfx_Blob_Land");
            // Attack, death and hit visuals, three for each slime variant: FierySlime,
            // IcycleSlime, LightningSlime and ToxicSlime.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_FierySlime_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_FierySlime_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_FierySlime_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_IcycleSlime_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_IcycleSlime_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_IcycleSlime_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_LightningSlime_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_LightningSlime_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_LightningSlime_Hit");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ToxicSlime_Attack");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ToxicSlime_Death");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Vfx_ToxicSlime_Hit");

            // PoisonStaff projectile, Stickies object and explosion, which are the last assets
            // registered.
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_PoisonStaff_Projectile");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_PoisonStaff_Stickies");
            PrefabManager.RegisterPrefab(Plugin.magicBundle, "BMP_Fx_PoisonStaff_Explosion");
        }
    }
}
