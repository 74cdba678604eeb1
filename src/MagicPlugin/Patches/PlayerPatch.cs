/*
 * Runs after Player.UpdateEnvStatusEffects while the player has Arctic Buff, and removes Cold and
 * Freezing whenever the environment reports them, undoing what that update just applied.
 */
using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
internal class PlayerPatch
{	
	// make player not suffer from cold while wearing arctic armor
	[HarmonyPostfix]
	[HarmonyPatch(typeof(Player), nameof(Player.UpdateEnvStatusEffects))]
	private static void UpdateEnvStatusEffects_Postfix(Player __instance, float dt)
	{
		if (!__instance.GetSEMan().HaveStatusEffect("Arctic Buff"))
		{
			return;
		}
		
		
		if (EnvMan.instance.IsCold())
		{
			__instance.m_seman.RemoveStatusEffect("Cold", false);
		}
		if (EnvMan.instance.IsFreezing())
		{
			__instance.m_seman.RemoveStatusEffect("Freezing", false);
		}
	}
}
