/*
 * Harmony prefix on Destructible.RPC_Damage that lets two custom staffs work as tools. It sets a
 * hit's tool tier to the held staff's quality and trains WoodCutting or Pickaxes. It always
 * returns true, so the game's damage handling still runs afterwards with the altered hit.
 */
using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
public class DestructiblePatch
{
    /// <summary>
	/// Lets the Surtling Staff chop trees and the Eikthyrs Staff mine, using the weapon quality as tool tier.
	/// </summary>
    [HarmonyPatch(typeof(Destructible), nameof(Destructible.RPC_Damage))]
    public static class RPCDamage_Patch
    {
        private static bool Prefix(Destructible __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return true;
            if (player.GetCurrentWeapon().m_shared.m_name == "$bmp_surtlingstaff" && __instance.m_destructibleType == DestructibleType.Tree && hit.m_damage.m_chop > 0)
            {
                // Quality stands in for tool tier, so a quality 3 staff strikes this tree as a
                // tier 3 tool would.
                hit.m_toolTier = player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.WoodCutting, 0.3f);
            }
            if (player.GetCurrentWeapon().m_shared.m_name == "$bmp_eikthyrsstaff"
                && __instance.m_damages.m_pickaxe != HitData.DamageModifier.Immune
                && __instance.m_destructibleType != DestructibleType.Tree
                && hit.m_damage.m_pickaxe > 0)
            {
                hit.m_toolTier = player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.Pickaxes, 0.3f);
            }
            return true;
        }
    }
}
