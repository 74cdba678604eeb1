/*
 * Harmony prefix on Destructible.RPC_Damage that lets certain staffs act as axes or pickaxes. When
 * a player holding one lands a chop or pickaxe hit on a valid object this peer owns, it sets the
 * hit's tool tier to the staff's quality and raises the matching skill. Every path returns true,
 * so the original damage handling always runs with the adjusted hit.
 */
using HarmonyLib;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class DestructiblePatch
{
    [HarmonyPatch(typeof(Destructible))]
    [HarmonyPatch("RPC_Damage")]
    public static class RpcDamagePatch
    {
        // prefix onto rpc damage function
        static bool Prefix(Destructible __instance, HitData hit)
        {
            // Only hits from a player holding a real weapon are considered, so bare hands keep the
            // game's own behaviour.
            if (hit.GetAttacker() is not Player player) return true;
            if (player.GetCurrentWeapon() == null || player.GetCurrentWeapon() == player.m_unarmedWeapon.m_itemData) return true;
            
            // chop tool tier from staff quality
            if (player.GetCurrentWeapon().m_dropPrefab.name == "BMP_SurtlingStaff")
            {
                if (__instance.m_destructibleType != DestructibleType.Tree) return true;
                if (hit.m_damage.m_chop <= 0f) return true;
                if (!__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) return true;
      
                // Quality becomes the tool tier, so a quality 3 staff hits the tree as tier 3.
                hit.m_toolTier = (short)player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.WoodCutting, 0.2f);
            }
            
            // pickaxe tool tier from staff quality
            if (player.GetCurrentWeapon().m_dropPrefab.name == "BMP_EikthyrsStaff" || player.GetCurrentWeapon().m_dropPrefab.name == "BMP_LightningStaff")
            {
                // This branch skips targets immune to pickaxe damage and skips trees, which are
                // left to the chop branch.
                if (__instance.m_damages.m_pickaxe == HitData.DamageModifier.Immune) return true;
                if (__instance.m_destructibleType == DestructibleType.Tree) return true;

                if (hit.m_damage.m_pickaxe <= 0f) return true;
                if (!__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) return true;
            
                hit.m_toolTier = (short)player.GetCurrentWeapon().m_quality;
                player.RaiseSkill(Skills.SkillType.Pickaxes, 0.2f);
            }
            
            return true;
        }
    }
}
