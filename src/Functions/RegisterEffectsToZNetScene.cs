/*
 * Loads 96 effect, sound, projectile and spawn prefabs from PrefabSetup._magicBundle by their
 * asset names. Each one goes, with the flag true, to Utils.Helper.AddClonedObject together with
 * the current ZNetScene instance. Init is the only entry point and runs the whole list in one
 * pass, but only once Utils.Helper.ZNetSceneAwake() returns true. No step reads the result of
 * another, so the list is a flat run of independent load-and-add pairs, grouped by the creature,
 * staff or totem named in the asset strings.
 */
using UnityEngine;

namespace MagicPlugin.Functions;

public static class RegisterEffectsToZNetScene
{
    /// <summary>
    /// Read from ZNetScene.instance on every access rather than cached, so each of the 96 calls
    /// below gets whatever instance is current while Init runs.
    /// </summary>
    private static ZNetScene _zNetScene => ZNetScene.instance;

    /// <summary>
    /// Takes no arguments and returns nothing. Everything it touches comes from ZNetScene.instance,
    /// PrefabSetup._magicBundle and the name strings below, and a caller cannot tell from the call
    /// whether the guard skipped the work.
    /// </summary>
    public static void Init()
    {
        // Guards the whole method. When the helper returns false, no asset is loaded and nothing
        // is added, so none of these prefabs are handed to the scene until a later call gets past
        // this check.
        if (!Utils.Helper.ZNetSceneAwake()) return;

        // The first two pairs cover the crystal totem poring spawn and the metal shield block
        // sound. Every pair here and below keeps one pattern: the string picks the asset, the
        // local only carries it to the next line, and true is always passed. Adding an entry means
        // adding one such pair.
        GameObject magicPoringSpawn = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_CrystalTotem_Poring_Spawn");
        Utils.Helper.AddClonedObject(_zNetScene, magicPoringSpawn, true);
        GameObject sfxMetalShieldBlocked = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Metal_Shield_Blocked");
        Utils.Helper.AddClonedObject(_zNetScene, sfxMetalShieldBlocked, true);
        // Fifteen pairs, ending with the hurt visual, belong to the friendly cultist. They are a
        // flames effect, five footstep effects (jog, run, snow jog, snow run, water), seven sounds
        // including a swim footstep, and death and hurt visuals.
        GameObject fxCultistFriendlyFlames = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_CultistFriendly_Flames");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistFriendlyFlames, true);
        GameObject fxCultistFriendlyFootstepJog = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_CultistFriendly_Footstep_Jog");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistFriendlyFootstepJog, true);
        GameObject fxCultistFriendlyFootstepRun = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_CultistFriendly_Footstep_Run");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistFriendlyFootstepRun, true);
        // This name, and the hit sound's further down, are written Cultistfriendly. Each string is
        // the only link to its bundle entry, so it is kept as written.
        GameObject fxCultistfriendlyFootstepSnowJog = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Cultistfriendly_Footstep_Snow_Jog");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistfriendlyFootstepSnowJog, true);
        GameObject fxCultistFriendlyFootstepSnowRun = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_CultistFriendly_Footstep_Snow_Run");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistFriendlyFootstepSnowRun, true);
        GameObject fxCultistFriendlyFootstepWater = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_CultistFriendly_Footstep_Water");
        Utils.Helper.AddClonedObject(_zNetScene, fxCultistFriendlyFootstepWater, true);
        GameObject sfxCultistFriendlyAlerted = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Alerted");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyAlerted, true);
        GameObject sfxCultistFriendlyClawHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Claw_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyClawHit, true);
        GameObject sfxCultistFriendlyDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Death");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyDeath, true);
        GameObject sfxCultistFriendlyFireclaw = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Fireclaw");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyFireclaw, true);
        GameObject sfxCultistFriendlyFootstepSwim = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Footstep_Swim");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyFootstepSwim, true);
        GameObject sfxCultistfriendlyHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Cultistfriendly_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistfriendlyHit, true);
        GameObject sfxCultistFriendlyIdle = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_CultistFriendly_Idle");
        Utils.Helper.AddClonedObject(_zNetScene, sfxCultistFriendlyIdle, true);
        GameObject vfxCultistFriendlyDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_CultistFriendly_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxCultistFriendlyDeath, true);
        GameObject vfxCultistFriendlyHurt = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_CultistFriendly_Hurt");
        Utils.Helper.AddClonedObject(_zNetScene, vfxCultistFriendlyHurt, true);
        // Eight pairs for the Eikthyr's staff: the lightning area effect and projectile, the hit
        // and swing camera shakes, the lightning hit, and the club hit and swing sounds with their
        // hit visual.
        GameObject magicEikthyrsStaffLightningAOE = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_EikthyrsStaff_Lightning_AOE");
        Utils.Helper.AddClonedObject(_zNetScene, magicEikthyrsStaffLightningAOE, true);
        GameObject magicEikthyrsStaffProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_EikthyrsStaff_Projectile");
        Utils.Helper.AddClonedObject(_zNetScene, magicEikthyrsStaffProjectile, true);
        GameObject fxEikthyrsStaffHitCamshake = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_EikthyrsStaff_Hit_Camshake");
        Utils.Helper.AddClonedObject(_zNetScene, fxEikthyrsStaffHitCamshake, true);
        GameObject fxEikthyrsStaffLightningHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_EikthyrsStaff_Lightning_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, fxEikthyrsStaffLightningHit, true);
        GameObject fxEikthyrsStaffSwingCamshake = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_EikthyrsStaff_Swing_Camshake");
        Utils.Helper.AddClonedObject(_zNetScene, fxEikthyrsStaffSwingCamshake, true);
        GameObject sfxEikthyrsStaffClubHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_EikthyrsStaff_Club_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxEikthyrsStaffClubHit, true);
        GameObject sfxEikthyrsStaffClubSwing = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_EikthyrsStaff_Club_Swing");
        Utils.Helper.AddClonedObject(_zNetScene, sfxEikthyrsStaffClubSwing, true);
        GameObject vfxEikthyrsStaffClubhit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_EikthyrsStaff_Clubhit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxEikthyrsStaffClubhit, true);
        // Nine pairs for the arctic staff: its ice projectile, the ice blocker and the shard
        // launch effect, three sounds (ice destroyed, ice hit, start) and three visuals (two ice
        // hits and the blocker's destruction).
        GameObject magicArcticStaffIceProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_ArcticStaff_Ice_Projectile");
        Utils.Helper.AddClonedObject(_zNetScene, magicArcticStaffIceProjectile, true);
        GameObject magicArcticStaffIceBlocker = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_ArcticStaff_Iceblocker");
        Utils.Helper.AddClonedObject(_zNetScene, magicArcticStaffIceBlocker, true);
        GameObject fxArcticStaffIceshardLaunch = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_ArcticStaff_Iceshard_Launch");
        Utils.Helper.AddClonedObject(_zNetScene, fxArcticStaffIceshardLaunch, true);
        GameObject sfxArcticStaffIceDestroyed = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_ArcticStaff_Ice_Destroyed");
        Utils.Helper.AddClonedObject(_zNetScene, sfxArcticStaffIceDestroyed, true);
        GameObject sfxArcticStaffIceHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_ArcticStaff_Ice_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxArcticStaffIceHit, true);
        GameObject sfxArcticStaffStart = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_ArcticStaff_Start");
        Utils.Helper.AddClonedObject(_zNetScene, sfxArcticStaffStart, true);
        GameObject vfxArcticStaffIceHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ArcticStaff_Ice_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxArcticStaffIceHit, true);
        // The _2 suffix is a distinct asset name, loaded and added in its own pair next to the ice
        // hit visual above.
        GameObject vfxArcticStaffIceHit2 = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ArcticStaff_Ice_Hit_2");
        Utils.Helper.AddClonedObject(_zNetScene, vfxArcticStaffIceHit2, true);
        GameObject vfxArcticStaffIceblockerDestroyed = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ArcticStaff_Iceblocker_Destroyed");
        Utils.Helper.AddClonedObject(_zNetScene, vfxArcticStaffIceblockerDestroyed, true);
        // Two pairs for healing: the start effect and the area effect named BMP_Staff_Heal_AOE.
        GameObject fxHealStart = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Heal_Start");
        Utils.Helper.AddClonedObject(_zNetScene, fxHealStart, true);
        GameObject staffHealAOE = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Staff_Heal_AOE");
        Utils.Helper.AddClonedObject(_zNetScene, staffHealAOE, true);
        // These three dragon ice assets, and the four goblin king meteor assets further down, use
        // all-lower-case bmp_ names. The lookup goes by the string given, so they stay in that
        // form.
        GameObject magicDragonIceProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_dragon_ice_projectile");
        Utils.Helper.AddClonedObject(_zNetScene, magicDragonIceProjectile, true);
        GameObject magicSpawnIceblast = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_spawn_iceblast");
        Utils.Helper.AddClonedObject(_zNetScene, magicSpawnIceblast, true);
        GameObject vfxDragonIceHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_vfx_dragon_ice_hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxDragonIceHit, true);
        // Seven pairs for the friendly Neck: five sounds (alerted, attack, death, hit, idle) and
        // the death and hit visuals. The neck totem's single spawn asset follows them.
        GameObject sfxNeckFriendlyAlerted = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_NeckFriendly_Alerted");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckFriendlyAlerted, true);
        GameObject sfxNeckFriendlyAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_NeckFriendly_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckFriendlyAttack, true);
        GameObject sfxNeckFriendlyDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_NeckFriendly_Death");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckFriendlyDeath, true);
        GameObject sfxNeckFriendlyHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_NeckFriendly_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckFriendlyHit, true);
        GameObject sfxNeckFriendlyIdle = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_NeckFriendly_Idle");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckFriendlyIdle, true);
        GameObject vfxNeckFriendlyDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_NeckFriendly_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxNeckFriendlyDeath, true);
        GameObject vfxNeckFriendlyHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_NeckFriendly_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxNeckFriendlyHit, true);
        GameObject magicNeckTotemNeckSpawn = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_NeckTotem_Neck_Spawn");
        Utils.Helper.AddClonedObject(_zNetScene, magicNeckTotemNeckSpawn, true);
        // Three pairs for the poison staff: its explosion effect, its projectile, and the asset
        // named BMP_PoisonStaff_Stickies, carried by the local magicPoisonStaffSticky.
        GameObject fxPoisonStaffExplosion = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_PoisonStaff_Explosion");
        Utils.Helper.AddClonedObject(_zNetScene, fxPoisonStaffExplosion, true);
        GameObject magicPoisonStaffProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_PoisonStaff_Projectile");
        Utils.Helper.AddClonedObject(_zNetScene, magicPoisonStaffProjectile, true);
        GameObject magicPoisonStaffSticky = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_PoisonStaff_Stickies");
        Utils.Helper.AddClonedObject(_zNetScene, magicPoisonStaffSticky, true);
        // After this single water landing effect come seven blob sounds, in the order alerted,
        // attack, death, hit, idle, jump and land.
        GameObject fxLandWater = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Land_Water");
        Utils.Helper.AddClonedObject(_zNetScene, fxLandWater, true);
        GameObject sfxBlobAlerted = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Alerted");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobAlerted, true);
        GameObject sfxBlobAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobAttack, true);
        GameObject sfxBlobDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Death");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobDeath, true);
        GameObject sfxBlobHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobHit, true);
        GameObject sfxBlobIdle = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Idle");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobIdle, true);
        GameObject sfxBlobJump = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Jump");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobJump, true);
        GameObject sfxBlobLand = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Blob_Land");
        Utils.Helper.AddClonedObject(_zNetScene, sfxBlobLand, true);
        // Twelve pairs, three per slime type. The fiery, icycle, lightning and toxic slimes each
        // get attack, death and hit visuals, always in that order, so another slime type would add
        // the same three names.
        GameObject vfxFierySlimeAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_FierySlime_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, vfxFierySlimeAttack, true);
        GameObject vfxFierySlimeDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_FierySlime_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxFierySlimeDeath, true);
        GameObject vfxFierySlimeHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_FierySlime_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxFierySlimeHit, true);
        GameObject vfxIcycleSlimeAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_IcycleSlime_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, vfxIcycleSlimeAttack, true);
        GameObject vfxIcycleSlimeDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_IcycleSlime_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxIcycleSlimeDeath, true);
        GameObject vfxIcycleSlimeHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_IcycleSlime_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxIcycleSlimeHit, true);
        GameObject vfxLightningSlimeAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_LightningSlime_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, vfxLightningSlimeAttack, true);
        GameObject vfxLightningSlimeDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_LightningSlime_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxLightningSlimeDeath, true);
        GameObject vfxLightningSlimeHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_LightningSlime_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxLightningSlimeHit, true);
        GameObject vfxToxicSlimeAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ToxicSlime_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, vfxToxicSlimeAttack, true);
        GameObject vfxToxicSlimeDeath = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ToxicSlime_Death");
        Utils.Helper.AddClonedObject(_zNetScene, vfxToxicSlimeDeath, true);
        GameObject vfxToxicSlimeHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_ToxicSlime_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, vfxToxicSlimeHit, true);
        // Three pairs for the surtling staff: the explosion effect, the bomb throw sound and the
        // projectile.
        GameObject fxSurtlingStaffExplosion = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_SurtlingStaff_Explosion");
        Utils.Helper.AddClonedObject(_zNetScene, fxSurtlingStaffExplosion, true);
        GameObject sfxSurtlingStaffBombThrow = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_SurtlingStaff_Bomb_Throw");
        Utils.Helper.AddClonedObject(_zNetScene, sfxSurtlingStaffBombThrow, true);
        GameObject magicSurtlingStaffProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_SurtlingStaff_Projectile");
        Utils.Helper.AddClonedObject(_zNetScene, magicSurtlingStaffProjectile, true);
        // The wolf totem's cultist spawn comes first, then the friendly cultist's flame attack
        // area effect. The cultist's other effects were loaded in the group near the top.
        GameObject magicWolfTotemCultistSpawn = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_WolfTotem_Cultist_Spawn");
        Utils.Helper.AddClonedObject(_zNetScene, magicWolfTotemCultistSpawn, true);
        GameObject magicCultistFriendlyAttackFlamesAOE = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_CultistFriendly_Attack_Flames_AOE");
        Utils.Helper.AddClonedObject(_zNetScene, magicCultistFriendlyAttackFlamesAOE, true);
        // Four goblin king meteor assets: the meteor hit effect, the asset named
        // bmp_fx_goblinking_vo_meteors2, the meteor projectile and the meteor spawn.
        GameObject fxGoblinKingMeteorHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_fx_goblinking_meteor_hit");
        Utils.Helper.AddClonedObject(_zNetScene, fxGoblinKingMeteorHit, true);
        GameObject fxGoblinKingVoMeteos2 = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_fx_goblinking_vo_meteors2");
        Utils.Helper.AddClonedObject(_zNetScene, fxGoblinKingVoMeteos2, true);
        GameObject magicMeteorProjectile = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_projectile_meteor");
        Utils.Helper.AddClonedObject(_zNetScene, magicMeteorProjectile, true);
        GameObject magicSpawnMeteors = PrefabSetup._magicBundle.LoadAsset<GameObject>("bmp_spawn_meteors");
        Utils.Helper.AddClonedObject(_zNetScene, magicSpawnMeteors, true);
        // The Fenring burning hand comes in two assets, the plain one and the Long one, each added
        // in its own pair.
        GameObject fxFenringBurningHand = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Fenring_Burning_Hand");
        Utils.Helper.AddClonedObject(_zNetScene, fxFenringBurningHand, true);
        GameObject fxFenringBurningHandLong = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Fenring_Burning_Hand_Long");
        Utils.Helper.AddClonedObject(_zNetScene, fxFenringBurningHandLong, true);
        // Six pairs: a staff block camera shake, then five summon effects for backstab, crit, the
        // neck cultist and its spawn, and the pet.
        GameObject fxStaffBlockCamshake = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Staff_Block_Camshake");
        Utils.Helper.AddClonedObject(_zNetScene, fxStaffBlockCamshake, true);
        GameObject fxSummonBackstab = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Summon_Backstab");
        Utils.Helper.AddClonedObject(_zNetScene, fxSummonBackstab, true);
        GameObject fxSummonCrit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Summon_Crit");
        Utils.Helper.AddClonedObject(_zNetScene, fxSummonCrit, true);
        GameObject fxSummonNeckCultist = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Summon_NeckCultist");
        Utils.Helper.AddClonedObject(_zNetScene, fxSummonNeckCultist, true);
        GameObject fxSummonNeckCultistSpawn = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Summon_NeckCultist_Spawn");
        Utils.Helper.AddClonedObject(_zNetScene, fxSummonNeckCultistSpawn, true);
        GameObject fxSummonPet = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Fx_Summon_Pet");
        Utils.Helper.AddClonedObject(_zNetScene, fxSummonPet, true);
        // The last nine pairs are sounds and visuals outside any one group: dragon coldball
        // explosion, greydwarf and neck attack sounds, wood block, the block visual, creature
        // soothed, hit sparks and water surface. Together the groups make
        // 2+15+8+9+2+3+7+1+3+1+7+12+3+2+4+2+6+9 = 96 pairs.
        GameObject sfxDragonColdballExplode = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Dragon_Coldball_Explode");
        Utils.Helper.AddClonedObject(_zNetScene, sfxDragonColdballExplode, true);
        GameObject sfxGreydwarfAttackHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Greydwarf_Attack_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxGreydwarfAttackHit, true);
        GameObject sfxNeckAttack = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Neck_Attack");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckAttack, true);
        GameObject sfxNeckAttackHit = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Neck_Attack_Hit");
        Utils.Helper.AddClonedObject(_zNetScene, sfxNeckAttackHit, true);
        GameObject sfxWoodBlocked = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Sfx_Wood_Blocked");
        Utils.Helper.AddClonedObject(_zNetScene, sfxWoodBlocked, true);
        GameObject vfxBlocked = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_Blocked");
        Utils.Helper.AddClonedObject(_zNetScene, vfxBlocked, true);
        GameObject vfxCreatureSoothed = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_Creature_Soothed");
        Utils.Helper.AddClonedObject(_zNetScene, vfxCreatureSoothed, true);
        GameObject vfxHitsparks = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_Hitsparks");
        Utils.Helper.AddClonedObject(_zNetScene, vfxHitsparks, true);
        // This is the final pair. Init ends right after it and nothing is returned.
        GameObject vfxWaterSurface = PrefabSetup._magicBundle.LoadAsset<GameObject>("BMP_Vfx_Water_Surface");
        Utils.Helper.AddClonedObject(_zNetScene, vfxWaterSurface, true);
    }
}
