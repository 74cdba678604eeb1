using HarmonyLib;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
internal class SEManPatch
{
	[HarmonyPatch(typeof(SEMan), nameof(SEMan.Internal_AddStatusEffect))]
	public static bool Prefix(SEMan __instance, ref string name)
	{
		// if arctic buff is active and try to apply freezing, ignore 
		if (__instance.HaveStatusEffect("Arctic Buff") && name == "Freezing")
		{
			return false;
		}
		return true;
	}
}
