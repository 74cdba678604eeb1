/*
 * Postfix on ItemDrop.Awake that runs only inside the scene named main. It matches each newly
 * awakened drop by its shared item name and passes it to that item's init routine, imported
 * statically from StatUtils.
 */
using HarmonyLib;
using UnityEngine.SceneManagement;
using static MagicPlugin.MagicPlugin.Utils.StatUtils;


namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
internal static class ItemDropPatch
{
	/// <summary>
	/// Awake, for custom weapons, we're interested if they have the weapon component on awake.
	/// </summary>
	[HarmonyPostfix]
	[HarmonyPatch(typeof(ItemDrop), nameof(ItemDrop.Awake))]
	public static void ItemDropAwake_Postfix(ItemDrop __instance)
	{
		if (SceneManager.GetActiveScene().name != "main") return;
		if (__instance == null)
		{
			return;
		}

		// These are separate ifs, but the six names all differ, so a drop reaches at most one
		// routine; drops with any other name are left untouched.
		if (__instance.m_itemData.m_shared.m_name == "$bmp_surtlingstaff")
		{
			SurtlingStaffInit(__instance);
		}
		if (__instance.m_itemData.m_shared.m_name == "$bmp_necktotem")
		{
			NeckTotemInit(__instance);
		}
		if (__instance.m_itemData.m_shared.m_name == "$bmp_wolftotem")
		{
			WolfTotemInit(__instance);
		}
		if (__instance.m_itemData.m_shared.m_name == "$bmp_eikthyrsstaff")
		{
			EikthyrsStaffInit(__instance);
		}
		if (__instance.m_itemData.m_shared.m_name == "$bmp_arcticstaff")
		{
			ArcticStaffInit(__instance);
		}
		if (__instance.m_itemData.m_shared.m_name == "$bmp_staffheal")
		{
			HealStaffInit(__instance);
		}
	}
}
