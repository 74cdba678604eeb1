/*
 * Registers every effect, sound, projectile and spawn asset that the magic items and their
 * summoned creatures use. It does this by passing each asset name, together with
 * Plugin._magicBundle, to PrefabManager.RegisterPrefab. Init is the only member and keeps no state
 * of its own. It only needs to run after the bundle field has been filled and before anything
 * looks these assets up by name. The calls are grouped by the item or creature each set of assets
 * belongs to, and a last group holds effects that belong to no single item.
 */
namespace MagicPlugin.Utils;

/// <summary>
/// Abstract and holding only a static method, so it is never instantiated; callers invoke
/// RegisterPrefabs.Init on the type itself.
/// </summary>
public abstract class RegisterPrefabs
{
    /// <summary>
    /// Every call reads Plugin._magicBundle, so this must run after that field is set. The strings
    /// are the only link between this list and the bundle: an asset renamed in the bundle needs the
    /// same rename here, and an asset missing from this list is not registered by this method.
    /// </summary>
    public static void Init()
    {
        // Two standalone assets that belong to no group below: the spawn effect for the
        // CrystalTotem and a blocked-hit sound for a metal shield.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CrystalTotem_Poring_Spawn");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Metal_Shield_Blocked");

        // The friendly cultist gets one asset per situation: its flame area attack and flame
        // effect, and footstep effects for jog, run, snow jog, snow run and water. It also gets a
        // swim sound and sounds or visuals for alert, claw hit, fireclaw, hit, idle, hurt and
        // death.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_CultistFriendly_Attack_Flames_AOE");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_CultistFriendly_Flames");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_CultistFriendly_Footstep_Jog");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_CultistFriendly_Footstep_Run");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Cultistfriendly_Footstep_Snow_Jog");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_CultistFriendly_Footstep_Snow_Run");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_CultistFriendly_Footstep_Water");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Alerted");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Claw_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Fireclaw");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Footstep_Swim");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Cultistfriendly_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_CultistFriendly_Idle");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_CultistFriendly_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_CultistFriendly_Hurt");

        // EikthyrsStaff set: the lightning area attack and projectile with their hit effect, plus
        // the club swing and hit, each with its own camera shake, sound and visual.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_EikthyrsStaff_Lightning_AOE");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_EikthyrsStaff_Projectile");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_EikthyrsStaff_Hit_Camshake");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_EikthyrsStaff_Lightning_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_EikthyrsStaff_Swing_Camshake");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Swing");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_EikthyrsStaff_Clubhit");

        // ArcticStaff set: an ice projectile with its launch effect, a blocker object with its own
        // destroyed visual, and two separate ice hit visuals alongside the hit and destroyed
        // sounds.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_ArcticStaff_Ice_Projectile");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_ArcticStaff_Iceblocker");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_ArcticStaff_Iceshard_Launch");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_ArcticStaff_Ice_Destroyed");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_ArcticStaff_Ice_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_ArcticStaff_Start");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit_2");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ArcticStaff_Iceblocker_Destroyed");

        // Healing needs only a start effect and an area effect; no projectile is registered for
        // it.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Heal_Start");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Staff_Heal_AOE");

        // These three names are lowercase, unlike most others. Each string is passed unchanged, so
        // keep it spelled exactly as the asset is.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_dragon_ice_projectile");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_spawn_iceblast");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_vfx_dragon_ice_hit");

        // Sounds and visuals for the friendly neck creature, with the NeckTotem spawn asset kept
        // in the same group.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_NeckFriendly_Alerted");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_NeckFriendly_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_NeckFriendly_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_NeckFriendly_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_NeckFriendly_Idle");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_NeckFriendly_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_NeckFriendly_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_NeckTotem_Neck_Spawn");

        // PoisonStaff set: the projectile, its explosion and a stickies object.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_PoisonStaff_Explosion");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_PoisonStaff_Projectile");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_PoisonStaff_Stickies");

        // A water landing effect, then seven blob sounds with no per-variant copies. Each of four
        // slime variants (fiery, icycle, lightning, toxic) gets its own attack, death and hit
        // visual, so the group is 1 + 7 + 4 × 3 = 20 registrations.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Land_Water");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Alerted");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Idle");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Jump");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Blob_Land");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_FierySlime_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_FierySlime_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_FierySlime_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_IcycleSlime_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_IcycleSlime_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_IcycleSlime_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_LightningSlime_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_LightningSlime_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_LightningSlime_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ToxicSlime_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ToxicSlime_Death");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_ToxicSlime_Hit");

        // SurtlingStaff set: the thrown projectile, its throw sound and its explosion.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_SurtlingStaff_Explosion");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_SurtlingStaff_Bomb_Throw");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_SurtlingStaff_Projectile");

        // Spawn asset for the WolfTotem, registered on its own.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_WolfTotem_Cultist_Spawn");

        // Meteor assets, lowercase like the ice group: a hit effect, a voice effect, the
        // projectile and the spawner.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_fx_goblinking_meteor_hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_fx_goblinking_vo_meteors2");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_projectile_meteor");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "bmp_spawn_meteors");

        // Effects not grouped with a single item above: burning hand, block camera shake, summon,
        // backstab and crit effects, and block, soothe, hitspark and water surface visuals with a
        // few hit sounds.
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Fenring_Burning_Hand");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Fenring_Burning_Hand_Long");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Staff_Block_Camshake");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Summon_Backstab");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Summon_Crit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Summon_NeckCultist");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Summon_NeckCultist_Spawn");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Fx_Summon_Pet");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Dragon_Coldball_Explode");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Greydwarf_Attack_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Neck_Attack");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Neck_Attack_Hit");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Sfx_Wood_Blocked");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_Blocked");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_Creature_Soothed");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_Hitsparks");
        PrefabManager.RegisterPrefab(Plugin._magicBundle, "BMP_Vfx_Water_Surface");
    }
}
