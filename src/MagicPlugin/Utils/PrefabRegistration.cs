/*
 * Registers prefabs from the loaded asset bundle MPPlugin.magicBundle with
 * ItemManager.PrefabManager, one call per asset name. Init must run after MPPlugin.magicBundle has
 * been assigned, since every call reads it. Each string names the asset to take from that bundle.
 */
using BepInEx;
using BepInEx.Bootstrap;
using UnityEngine;

namespace MagicPlugin.MagicPlugin.Utils
{
    internal class PrefabRegistration
    {
        /// <summary>
        /// Takes no input and makes one RegisterPrefab call per string, all against the same
        /// bundle, in the order written.
        /// </summary>
        public static void Init()
        {
            // Magic bundle assets

            GameObject Flames = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_CultistFriendly_Attack_Flames_AOE");
            // Local names do not follow the asset strings; for example, MagicRun holds the Flames
            // Fx asset, and Swing and EikSwing both hold camshake assets. Find an asset by its
            // string, not by its variable.
            GameObject MagicRun = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_CultistFriendly_Flames");
            GameObject MagicJog = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Jog");
            GameObject MagicRun2 = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Run");
            GameObject SnowJog = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Cultistfriendly_Footstep_Snow_Jog");
            GameObject SnowRun = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Snow_Run");
            GameObject WaterStep = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_CultistFriendly_Footstep_Water");
            GameObject Alerted = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Alerted");
            GameObject PowerOfTheClaw = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Claw_Hit");
            GameObject SfxDeath = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Death");
            GameObject Attack = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Fireclaw");
            GameObject Swim = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Footstep_Swim");
            GameObject Hit = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_Cultistfriendly_Hit");
            GameObject Idle = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_CultistFriendly_Idle");
            GameObject PowerDeath = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_CultistFriendly_Death");
            GameObject PowerHurt = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_CultistFriendly_Hurt");
            // The EikthyrsStaff assets start here: the lightning AOE and the projectile, then the
            // hit and swing Fx, Sfx and Vfx assets.
            GameObject CultLightning = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_EikthyrsStaff_Lightning_AOE");
            GameObject Lightning = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_EikthyrsStaff_Projectile");
            GameObject Swing = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_EikthyrsStaff_Hit_Camshake");
            GameObject Shock = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_EikthyrsStaff_Lightning_Hit");
            GameObject EikSwing = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_EikthyrsStaff_Swing_Camshake");
            GameObject Shockum = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Hit");
            GameObject EikSpark = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_EikthyrsStaff_Club_Swing");
            GameObject Shocked = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_EikthyrsStaff_Clubhit");
            // The ArcticStaff assets: the ice projectile and the Iceblocker, with their launch,
            // hit, start and destroyed assets.
            GameObject CultIce = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_ArcticStaff_Ice_Projectile");
            GameObject IceBlocker = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_ArcticStaff_Iceblocker");
            GameObject IceLaunch = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_ArcticStaff_Iceshard_Launch");
            GameObject IceDest = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_ArcticStaff_Ice_Destroyed");
            GameObject IceGood = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_ArcticStaff_Ice_Hit");
            GameObject IceSpeed = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_ArcticStaff_Start");
            GameObject Snowshard = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit");
            GameObject Snowshard2 = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_ArcticStaff_Ice_Hit_2");
            GameObject IceDeath = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_ArcticStaff_Iceblocker_Destroyed");
            // The NeckFriendly Sfx and Vfx assets. The locals hit and idle differ only in case
            // from Hit and Idle above, and C# keeps them as separate variables.
            GameObject Start = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_NeckFriendly_Alerted");
            GameObject Eat = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_NeckFriendly_Attack");
            GameObject death = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_NeckFriendly_Death");
            GameObject hit = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_NeckFriendly_Hit");
            GameObject idle = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_NeckFriendly_Idle");
            GameObject Nom = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_NeckFriendly_Death");
            GameObject NeckHit = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_NeckFriendly_Hit");
            // This spawn asset carries the NeckTotem name. The next Spawn-named asset with a totem
            // name is the WolfTotem one further down.
            GameObject FriendlyNeck = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_NeckTotem_Neck_Spawn");
            // The SurtlingStaff explosion Fx, bomb throw Sfx and projectile.
            GameObject FX = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_SurtlingStaff_Explosion");
            GameObject SfxBallThrow = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_SurtlingStaff_Bomb_Throw");
            GameObject SurtlingBall = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_SurtlingStaff_Projectile");
            GameObject CultSpawn = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_WolfTotem_Cultist_Spawn");
            // From here the names are not tied to one staff or creature: a Staff block camshake,
            // the Summon Fx assets, and the hit, block, soothed, hitspark and water surface
            // assets.
            GameObject shield = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Staff_Block_Camshake");
            GameObject GodlyHit = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Summon_Backstab");
            GameObject CritSpark = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Summon_Crit");
            GameObject CultFX = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Summon_NeckCultist");
            GameObject NeckGettingSummoned = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Summon_NeckCultist_Spawn");
            GameObject DeathSpawn = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Summon_Pet");
            GameObject GreydedClaw = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_Greydwarf_Attack_Hit");
            GameObject DeadShield = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Sfx_Wood_Blocked");
            GameObject blocked = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_Blocked");
            GameObject Soothed = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_Creature_Soothed");
            GameObject Sparks = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_Hitsparks");
            GameObject Water = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Vfx_Water_Surface");
            // The heal start Fx and the Staff_Heal_AOE asset come last. A new asset needs another
            // RegisterPrefab line against the same bundle with its asset name.
            GameObject HealStart = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Fx_Heal_Start");
            GameObject Healed = ItemManager.PrefabManager.RegisterPrefab(MPPlugin.magicBundle, "BMP_Staff_Heal_AOE");
        }
    }
}
