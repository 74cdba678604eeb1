/*
 * Postfix on ItemData.GetDamage that scales the elemental parts of an item's damage. It applies
 * only to items in the local player's inventory, and only while the bmp_hogwarts status effect is
 * active.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using UnityEngine;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class ItemDataPatch
{
    [HarmonyPostfix]
    [HarmonyPatch(typeof(ItemDrop.ItemData), "GetDamage", new[] { typeof(int), typeof(float) })]
    public static void GetDamage_Postfix(ItemDrop.ItemData __instance, ref HitData.DamageTypes __result)
    {
        Player myPlayer = Player.m_localPlayer;
        if(myPlayer == null || !myPlayer.m_inventory.m_inventory.Exists(x => x == __instance)) return;
        
        float skillFactor = myPlayer.GetSkillFactor(Skills.SkillType.ElementalMagic);
        
        if(!myPlayer.GetSEMan().HaveStatusEffect("bmp_hogwarts".GetStableHashCode())) return;

        // For example, a skill factor of 0.5 and a bonus of 0.2 give a multiplier of 1.1, so 100
        // fire becomes 110. Other damage types are left as they are.
        float multiplier = 1f + skillFactor * ConfigSetup._hogwartsBeltBonus.Value;
        __result.m_fire *= multiplier;
        __result.m_frost *= multiplier;
        __result.m_lightning *= multiplier;
        __result.m_poison *= multiplier;
        __result.m_spirit *= multiplier;
    }
}
