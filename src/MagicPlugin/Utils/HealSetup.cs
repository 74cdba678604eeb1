/*
 * Applies the heal-staff status effect to allies around a player and builds SE_Stats status
 * effects. HealGroup and HealTames collect targets within healStaffRange and filter them. They
 * then copy healStaffCD into the duration of the status effect that ObjectDB holds under
 * "healstaff_cd" and add that effect to each target. CreateHealEffect and CreateStatusEffects only
 * construct effects and don't register them with ObjectDB.
 */
using System;
using System.Collections.Generic;
using Groups;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MagicPlugin.MagicPlugin.Utils
{

    class HealSetup
    {

        /// <summary>
        /// Targets non-enemy players around the caster. When the Groups mod is loaded, other
        /// players must also be in the caster's group. The caster itself always passes the group
        /// check.
        /// </summary>
        public static void HealGroup(Player player)
        {
            List<Player> nearbyPlayers = new List<Player>();
            EventHandler refreshPlayers = (_, _) =>
            {
                Player.GetPlayersInRange(player.transform.position, MPPlugin.healStaffRange.Value,
                    nearbyPlayers);
            };
            // The range handler is attached only for the duration of this call and removed at the
            // end. It can only react to a range change raised while the loop runs.
            MPPlugin.healStaffRange.SettingChanged += refreshPlayers;
            Player.GetPlayersInRange(player.transform.position, MPPlugin.healStaffRange.Value,
                nearbyPlayers);
            foreach (Player nearbyPlayer in nearbyPlayers)
            {
                if (BaseAI.IsEnemy(nearbyPlayer, player)) continue;
                if (API.IsLoaded() && player.GetPlayerID() != nearbyPlayer.GetPlayerID())
                {
                    List<PlayerReference> groupPlayers = API.GroupPlayers();
                    // Group membership is matched by comparing each group member's peerId with the
                    // owner of the nearby player's network object. A player not found in the list
                    // is skipped.
                    if (!groupPlayers.Exists(x => x.peerId == nearbyPlayer.m_nview.m_zdo.m_owner)) continue;
                }
                StatusEffect healCooldown = ObjectDB.instance.GetStatusEffect("healstaff_cd");
                EventHandler setTtl = (_, _) => { healCooldown.m_ttl = MPPlugin.healStaffCD.Value; };
                MPPlugin.healStaffCD.SettingChanged += setTtl;
                // The ttl is written on the ObjectDB-held effect before adding it, so it uses the
                // current cooldown value. The setTtl handler is removed again in the same
                // iteration.
                healCooldown.m_ttl = MPPlugin.healStaffCD.Value;
                nearbyPlayer.GetSEMan().AddStatusEffect(healCooldown, false, 0, 0f);
                MPPlugin.healStaffCD.SettingChanged -= setTtl;
            }
            MPPlugin.healStaffRange.SettingChanged -= refreshPlayers;
        }
        /// <summary>
        /// Same flow as HealGroup, but over all characters in range, applied to tamed creatures and
        /// Players-faction characters.
        /// </summary>
        public static void HealTames(Player player)
        {
            List<Character> nearbyCharacters = new List<Character>();
            EventHandler refreshCharacters = (_, _) =>
                {
                    Character.GetCharactersInRange(player.transform.position, MPPlugin.healStaffRange.Value,
                        nearbyCharacters);
                };
            MPPlugin.healStaffRange.SettingChanged += refreshCharacters;
            Character.GetCharactersInRange(player.transform.position, MPPlugin.healStaffRange.Value,
                nearbyCharacters);
            foreach (Character character in nearbyCharacters)
            {
                if (BaseAI.IsEnemy(character, player)) continue;
                // An untamed character from any faction other than Players is skipped here. Only
                // Players-faction characters and tamed creatures reach the next check.
                if (character.m_faction != Character.Faction.Players && !character.IsTamed()) continue;
                // Skips a remaining character only when all of these hold: it has no Tameable, it
                // isn't tamed, it isn't in a monster faction, and the caster's own network object
                // isn't owned locally.
                if (!character.m_tameable && !character.IsTamed() && !character.IsMonsterFaction() && !player.IsOwner()) continue;
                StatusEffect healCooldown = ObjectDB.instance.GetStatusEffect("healstaff_cd");
                EventHandler setTtl = (_, _) => { healCooldown.m_ttl = MPPlugin.healStaffCD.Value; };
                MPPlugin.healStaffCD.SettingChanged += setTtl;
                healCooldown.m_ttl = MPPlugin.healStaffCD.Value;
                character.GetSEMan().AddStatusEffect(healCooldown, false, 0, 0f);
                MPPlugin.healStaffCD.SettingChanged -= setTtl;
            }
            MPPlugin.healStaffRange.SettingChanged -= refreshCharacters;
        }

        /// <summary>
        /// Builds a named SE_Stats whose heal amount, duration and tick interval follow the three
        /// healthOverTime settings. Those entries must already be bound, or reading Value throws.
        /// The lambdas stay subscribed for the effect's whole lifetime, so config reloads update
        /// the returned instance in place.
        /// </summary>
        public static SE_Stats CreateHealEffect(string effectName, string m_name, UnityEngine.Sprite icon)
        {
            SE_Stats healGroupEffect = ScriptableObject.CreateInstance<SE_Stats>();
            healGroupEffect.name = effectName;
            healGroupEffect.m_name = m_name;
            healGroupEffect.m_tooltip = m_name;

            MPPlugin.healthOverTime.SettingChanged += (_, _) =>
            {
                healGroupEffect.m_healthOverTime = MPPlugin.healthOverTime.Value;
            };
            healGroupEffect.m_healthOverTime = MPPlugin.healthOverTime.Value;

            MPPlugin.healthOverTimeDuration.SettingChanged += (_, _) =>
            {
                healGroupEffect.m_healthOverTimeDuration = MPPlugin.healthOverTimeDuration.Value;
            };
            healGroupEffect.m_healthOverTimeDuration = MPPlugin.healthOverTimeDuration.Value;

            MPPlugin.healthOverTimeInterval.SettingChanged += (_, _) =>
            {
                healGroupEffect.m_healthOverTimeInterval = MPPlugin.healthOverTimeInterval.Value;
            };
            healGroupEffect.m_healthOverTimeInterval = MPPlugin.healthOverTimeInterval.Value;
            healGroupEffect.m_icon = icon;
            return healGroupEffect;
        }

        /// <summary>
        /// Builds a bare SE_Stats with only its names, tooltip and icon set; the caller fills in
        /// any stats.
        /// </summary>
        public static SE_Stats CreateStatusEffects(string effectName, string m_name, UnityEngine.Sprite icon)
        {
            SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
            statusEffect.name = effectName;
            statusEffect.m_name = m_name;
            statusEffect.m_tooltip = m_name;
            statusEffect.m_icon = icon;

            return statusEffect;
        }
    }
}
