using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
public class MineRock5Patch
{
    /// <summary>
	/// MineRock5 is the node prefab, this makes it so eikthyr staff can mine higher tier nodes and gather mats.
	/// </summary>
    [HarmonyPatch(typeof(MineRock5), nameof(MineRock5.RPC_Damage))]
    public static class RPCDamage_Patch
    {
        private static void Prefix(MineRock5 __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return;
            if (player.GetCurrentWeapon().m_shared.m_name == "$bmp_eikthyrsstaff" && player.GetCurrentWeapon().m_quality >= __instance.m_minToolTier && hit.m_damage.m_pickaxe > 0 && __instance.m_nview.IsValid() && __instance.m_nview.IsOwner())
            {
                hit.m_toolTier = player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.Pickaxes, 0.3f);
            }
        }
    }
    /// <summary>
	/// MineRock5 is the node prefab, this makes it so eikthyr staff can mine higher tier nodes and gather mats.
	/// </summary>
    [HarmonyPatch(typeof(MineRock5), nameof(MineRock5.DamageArea))]
    public static class DamageArea_Patch
    {
        private static void Prefix(MineRock5 __instance, HitData hit)
        {
            if (hit.GetAttacker() is not Player player) return;
            if (player.GetCurrentWeapon().m_shared.m_name == "$bmp_eikthyrsstaff" && player.GetCurrentWeapon().m_quality >= __instance.m_minToolTier && hit.m_damage.m_pickaxe > 0 && __instance.m_nview.IsValid() && __instance.m_nview.IsOwner())
            {
                hit.m_toolTier = player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.Pickaxes, 0.3f);
            }
        }
    }
}
