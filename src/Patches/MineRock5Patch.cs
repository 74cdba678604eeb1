/*
 * Prefixes on MineRock5.RPC_Damage and MineRock5.DamageArea apply one rule. A pickaxe hit from a
 * player holding either named staff, at a quality that meets the rock's minimum tool tier, has its
 * tool tier set to that quality and raises the Pickaxes skill. Neither prefix returns a value, so
 * the original always runs.
 */
using HarmonyLib;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class MineRock5Patch
{
    [HarmonyPatch(typeof(MineRock5))]
    [HarmonyPatch("RPC_Damage")]
    public static class RpcDamagePatch
    {
        static void Prefix(MineRock5 __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return;
            if (player.GetCurrentWeapon() == null || player.GetCurrentWeapon() == player.m_unarmedWeapon.m_itemData) return;
            int quality = player.GetCurrentWeapon().m_quality;
            
            if(player.GetCurrentWeapon().m_dropPrefab.name != "BMP_EikthyrsStaff" && player.GetCurrentWeapon().m_dropPrefab.name != "BMP_LightningStaff")
            {
                return;
            }

            // A staff below the rock's minimum tier leaves the hit unchanged; for example, quality
            // 2 against tier 3 returns here.
            if(quality < __instance.m_minToolTier) return;
            if(hit.m_damage.m_pickaxe <= 0f) return;
            // Only a valid view owned by this peer adjusts the hit and raises the skill.
            if(!__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) return;

            hit.m_toolTier = (short)quality;
            player.RaiseSkill(Skills.SkillType.Pickaxes, 0.2f);
        }
    }
    
    [HarmonyPatch(typeof(MineRock5))]
    [HarmonyPatch("DamageArea")]
    public static class DamageAreaPatch
    {
        static void Prefix(MineRock5 __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return;
            if (player.GetCurrentWeapon() == null || player.GetCurrentWeapon() == player.m_unarmedWeapon.m_itemData) return;
            int quality = player.GetCurrentWeapon().m_quality;

            if (player.GetCurrentWeapon().m_dropPrefab.name != "BMP_EikthyrsStaff" && player.GetCurrentWeapon().m_dropPrefab.name != "BMP_LightningStaff")
            {
                return;
            }
            
            // These are the same checks as on the RPC path, applied when damage is spread over the
            // rock's area.
            if(quality < __instance.m_minToolTier) return;
            if(hit.m_damage.m_pickaxe <= 0f) return;
            if(!__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) return;
            
            hit.m_toolTier = (short)quality;
            player.RaiseSkill(Skills.SkillType.Pickaxes, 0.2f);
        }
    }
}
