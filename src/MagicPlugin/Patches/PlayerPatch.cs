using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
internal class PlayerPatch
{	
	// make player not suffer from cold while wearing arctic armor
	[HarmonyPrefix]
	[HarmonyPatch(typeof(Player), nameof(Player.UpdateEnvStatusEffects))]
	private static bool UpdateEnvStatusEffects_Prefix(Player __instance, float dt)
	{
		if (!__instance.GetSEMan().HaveStatusEffect("Arctic Buff"))
		{
			return true;
		}
		
		
		if (EnvMan.instance.IsCold())
		{
			__instance.m_seman.RemoveStatusEffect("Cold", false);
		}
		if (EnvMan.instance.IsFreezing())
		{
			__instance.m_seman.RemoveStatusEffect("Freezing", false);
		}

		return false;
	}
}
