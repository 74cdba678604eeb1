using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
public class MineRockPatch
{
    /// <summary>
	/// Mine rock is the boulder prefab, this makes it so eikthyrs staff can mine higher tier rocks.
	/// </summary>
    [HarmonyPatch(typeof(MineRock), nameof(MineRock.RPC_Hit))]
    public static class RPCHit_Patch
    {
        private static void Prefix(MineRock __instance, HitData hit)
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
