/*
 * Two Character postfixes work as a pair. After damage from a player wielding $bmp_eikthyrsstaff
 * lands on an alerted, valid $enemy_ creature, RPC_Damage gives it stun_immunity with a 12 second
 * ttl. While that effect lasts and a local player exists, FixedUpdate strips Immobilized from the
 * creature on every physics tick.
 */
using HarmonyLib;
using UnityEngine;

namespace MagicPlugin.Patches;

[HarmonyPatch]
internal class CharacterPatch
{
    [HarmonyPatch(typeof(Character), "RPC_Damage")]
    [HarmonyPostfix]
    public static void RpcDamage_Postfix(Character __instance, HitData hit)
    {
        var attacker = hit.GetAttacker() as Player;
        if (attacker == null) return;
        if (AttackPatch.magicWeapon.m_shared.m_name != "$bmp_eikthyrsstaff" || __instance.IsPlayer() ||
            !__instance.m_name.StartsWith("$enemy_") || !BaseAI.IsEnemy(__instance, attacker) ||
            !__instance.m_nview.IsValid() || !__instance.m_baseAI.IsAlerted()) return;
        
        var statusEffect = ObjectDB.instance.GetStatusEffect("stun_immunity");
        statusEffect.m_ttl = 12f;
        // Only frames whose count is a multiple of three add the effect, so a hit landing on frame
        // 300 applies it and one landing on frame 301 does not.
        if (Time.frameCount % 3 == 0)
            __instance.GetSEMan().AddStatusEffect(statusEffect);
    }

    [HarmonyPatch(typeof(Character), "FixedUpdate")]
    [HarmonyPostfix]
    public static void FixedUpdate_Postfix(Character __instance)
    {
        if (__instance != null && !__instance.IsPlayer() && Player.m_localPlayer != null &&
            __instance.m_name.StartsWith("$enemy_") && !__instance.IsDead() && __instance.m_baseAI.IsAlerted() &&
            __instance.GetSEMan().HaveStatusEffect("stun_immunity")) __instance.m_seman.RemoveStatusEffect("Immobilized");
    }
}
