/*
 * Postfix on ObjectDB.Awake that appends three status effects built by HealSetup to the database's
 * list: a heal cooldown and one for each totem.
 */
using System.Linq;
using HarmonyLib;
using MagicPlugin.MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
internal class ObjectDBPatch
{
	[HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
	public static class ObjectDBAwakePatch
	{
		private static void Postfix(ObjectDB __instance)
		{
			if (__instance == null)
			{
				return;
			}

			//add heal effect cd to show up on statuseffects hud.
			__instance.m_StatusEffects.Add(HealSetup.CreateHealEffect("healstaff_cd", "Heal Cooldown", Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "health_icon")));
			// The totem icons are the ones WeaponSetup stored from the item prefabs, so that setup
			// has to run before this postfix.
			__instance.m_StatusEffects.Add(HealSetup.CreateStatusEffects("necktotem_cd", "Neck Totem", MPPlugin.neckTotemIcon));
			__instance.m_StatusEffects.Add(HealSetup.CreateStatusEffects("wolftotem_cd", "Wolf Totem", MPPlugin.wolfTotemIcon));
		}
	}
}
