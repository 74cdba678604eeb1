/*
 * HealGroup gathers the players within healstaffRange of the caster and drops those that BaseAI
 * counts as enemies. Of the rest it treats as allies the caster, everyone when the Groups API is
 * not loaded, or players whose owner peer is in the caster's group. Each ally loses the listed
 * ailments, and the caster receives healstaff_cd.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static MagicPlugin.Functions.StavesSetup;

namespace MagicPlugin.Functions;

internal abstract class HealSetup
{
    public static void HealGroup(Player player)
    {
        var nearbyPlayers = new List<Player>();
        var effectsToRemove = new List<string> { "Frost", "Smoked", "Burning", "Poison", "Wet", "Tared", "Freezing" };
        Player.GetPlayersInRange(player.transform.position, healstaffRange.Value, nearbyPlayers);
        foreach (var nearPlayer in nearbyPlayers.Where(nearPlayer => !BaseAI.IsEnemy(nearPlayer, player)))
            if (!Groups.API.IsLoaded() || player.GetPlayerID() == nearPlayer.GetPlayerID() || Groups.API.GroupPlayers().Exists(x => x.peerId == nearPlayer.m_nview.m_zdo.m_owner))
            {
                // Runs once per ally, so the caster's cooldown is added again for each one: three
                // allies in range means three AddStatusEffect calls with the same ttl.
                var cooldown = ObjectDB.instance.GetStatusEffect("healstaff_cd");
                cooldown.m_ttl = healstaffCooldown.Value;
                player.GetSEMan().AddStatusEffect(cooldown);
                foreach (var item in effectsToRemove.Where(nearPlayer.GetSEMan().HaveStatusEffect)) nearPlayer.m_seman.RemoveStatusEffect(item);
            }
    }

    public static SE_Stats CreateSE(string effectName, string m_name, Sprite icon)
    {
        var statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
        statusEffect.name = effectName;
        statusEffect.m_name = m_name;
        statusEffect.m_tooltip = m_name;
        statusEffect.m_icon = icon;
        return statusEffect;
    }


    public static bool CanBeHealed(Character character, HitData hit, ZDO zdo)
    {
        var attacker = hit.GetAttacker();
        // True when the hit has no attacker, or when the attacker is not the player that the
        // creature's Tameable returns for the attacker's ZDOID.
        return !attacker || attacker != character.GetComponent<Tameable>().GetPlayer(attacker.GetZDOID());
    }
}
