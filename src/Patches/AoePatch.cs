/*
 * A Harmony prefix on Aoe.OnHit decides for each collider whether the game's own hit handling
 * runs: returning true runs it and returning false skips it. Hits made while the current magic
 * weapon's name contains staffshield pass straight through. Any exception also falls back to the
 * original handling.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using UnityEngine;

namespace MagicPlugin.Patches;

[HarmonyPatch]
internal class AoePatch
{
    [HarmonyPrefix]
    [HarmonyPatch(typeof(Aoe), "OnHit")]
    public static bool AoeOnHit_Prefix(Aoe __instance, Collider collider, Vector3 hitPoint)
    {
        try
        {
            if (AttackPatch.magicWeapon.m_shared.m_name.ToLower().Contains("staffshield"))
            {
                return true; // Call the original method
            }

            var gameObject = Projectile.FindHitObject(collider);
            if (__instance.m_hitList.Contains(gameObject))
                return false;

            __instance.m_hitList.Add(gameObject);

            var destructible = gameObject.GetComponent<IDestructible>();
            if (destructible == null)
                return true;

            var character = destructible as Character;
            if (!character)
                return true;
            if (__instance.m_nview == null && !character.IsOwner())
                return false;
            // Example: a player with PVP off whose Aoe touches a tamed creature that BaseAI counts
            // as its enemy is a spared tame, so when m_hitCharacters is set the prefix returns false
            // and the creature takes no hit.
            var isSparedTame = BaseAI.IsEnemy(__instance.m_owner, character) && character.IsTamed() && __instance.m_owner.IsPlayer() &&
                       !__instance.m_owner.IsPVPEnabled();
            return !__instance.m_hitCharacters || !isSparedTame;
        }
        catch
        {
        }

        return true; // Call the original method
    }
}
