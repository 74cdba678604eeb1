/*
 * Prefix on MineRock.RPC_Hit that gives the two named staffs a pickaxe tool tier equal to their
 * quality and raises the Pickaxes skill. It uses the same minimum-tier, pickaxe-damage and
 * ownership checks as the MineRock5 prefixes.
 */
using HarmonyLib;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class MineRockPatch
{
    [HarmonyPatch(typeof(MineRock))]
    [HarmonyPatch("RPC_Hit")]
    public static class RpcHitPatch
    {
        static void Prefix(MineRock __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return;
            if (player.GetCurrentWeapon() == null || player.GetCurrentWeapon() == player.m_unarmedWeapon.m_itemData) return;
            // The weapon is already known to be non-null here, so quality holds a value by the
            // tier check.
            var quality = player.GetCurrentWeapon()?.m_quality;
            
            if(player.GetCurrentWeapon().m_dropPrefab.name != "BMP_EikthyrsStaff" && player.GetCurrentWeapon().m_dropPrefab.name != "BMP_LightningStaff")
            {
                return;
            }

            if (quality < __instance.m_minToolTier) return;
            if(hit.m_damage.m_pickaxe <= 0f) return;
            if(!__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) return;
            
            hit.m_toolTier = (short)quality;
            player.RaiseSkill(Skills.SkillType.Pickaxes, 0.2f);
        }
    }
}
