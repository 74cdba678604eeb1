/*
 * Postfix on ItemDrop.Awake that applies item stats, but only while the scene named main is
 * active. It matches each waking item by its shared name token and hands it to the matching
 * StatsSetup method. The first six cases pass the ItemDrop itself, while every later case passes
 * only its ItemData. Names with no matching case are left untouched, so only the listed tokens are
 * changed here.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using UnityEngine.SceneManagement;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class ItemDropPatch
{
    [HarmonyPostfix]
    [HarmonyPatch(typeof(ItemDrop), "Awake")]
    public static void ItemDropAwake_Postfix(ItemDrop __instance)
    {
        // Any other active scene skips stat setup entirely, so items woken there keep their asset
        // values.
        if (SceneManager.GetActiveScene().name != "main") return;
        // Stops before the item data is read if the instance compares equal to null.
        if (__instance == null) return;
        
        // Matching uses the raw $-prefixed token, so each case string must equal m_shared.m_name
        // exactly, spelling included.
        switch (__instance.m_itemData.m_shared.m_name)
        {
            // These six setup methods take the whole ItemDrop rather than the data object.
            case "$bmp_modersinheritence":
                StatsSetup.ModersHeritage(__instance);
                break;
            case "$bmp_yagluthsinheritence":
                StatsSetup.YagluthsHeritage(__instance);
                break;
            case "$bmp_flamescepter":
                StatsSetup.FlameScepter(__instance);
                break;
            case "$bmp_icescepter":
                StatsSetup.IceScepter(__instance);
                break;
            case "$bmp_lightningscepter":
                StatsSetup.LightningScepter(__instance);
                break;
            case "$bmp_dvergrbelt":
                StatsSetup.DvergrBelt(__instance);
                break;
            // From here on, each setup method receives only the ItemData, with one case per piece
            // of a named set.
            case "$bmr_tattered_cape":
                StatsSetup.TatteredCape(__instance.m_itemData);
                break;
            case "$bmr_tattared_chest":
                StatsSetup.TatteredChest(__instance.m_itemData);
                break;
            case "$bmr_tattered_helm":
                StatsSetup.TatteredHelm(__instance.m_itemData);
                break;
            case "$bmr_tattered_legs":
                StatsSetup.TatteredLegs(__instance.m_itemData);
                break;
            case "$bmr_sorcerers_cape":
                StatsSetup.SorcerersCape(__instance.m_itemData);
                break;
            case "$bmr_sorcerers_hat":
                StatsSetup.SorcerersHat(__instance.m_itemData);
                break;
            case "$bmr_sorcerers_trousers":
                StatsSetup.SorcerersTrousers(__instance.m_itemData);
                break;
            case "$bmr_sorcerers_tunic":
                StatsSetup.SorcerersTunic(__instance.m_itemData);
                break;
            case "$bmr_polarwolf_cape":
                StatsSetup.PolarWolfCape(__instance.m_itemData);
                break;
            case "$bmr_polarwolf_chest":
                StatsSetup.PolarWolfChest(__instance.m_itemData);
                break;
            case "$bmr_polarwolf_hood":
                StatsSetup.PolarWolfHood(__instance.m_itemData);
                break;
            case "$bmr_polarwolf_legs":
                StatsSetup.PolarWolfLegs(__instance.m_itemData);
                break;
            case "$bmr_warlocks_cape":
                StatsSetup.WarlocksCape(__instance.m_itemData);
                break;
            case "$bmr_warlocks_hood":
                StatsSetup.WarlocksHood(__instance.m_itemData);
                break;
            case "$bmr_warlocks_pants":
                StatsSetup.WarlocksPants(__instance.m_itemData);
                break;
            case "$bmr_warlocks_vest":
                StatsSetup.WarlocksVest(__instance.m_itemData);
                break;
            case "$bmr_seeker_cape":
                StatsSetup.SeekerCape(__instance.m_itemData);
                break;
            case "$bmr_seeker_chest":
                StatsSetup.SeekerChest(__instance.m_itemData);
                break;
            case "$bmr_seeker_hat":
                StatsSetup.SeekerHat(__instance.m_itemData);
                break;
            case "$bmr_seeker_legs":
                StatsSetup.SeekerLegs(__instance.m_itemData);
                break;
            case "$bmr_crimson_cape":
                StatsSetup.CrimsonCape(__instance.m_itemData);
                break;
            case "$bmr_crimson_chest":
                StatsSetup.CrimsonChest(__instance.m_itemData);
                break;
            case "$bmr_crimson_hood":
                StatsSetup.CrimsonHood(__instance.m_itemData);
                break;
            case "$bmr_crimson_legs":
                StatsSetup.CrimsonLegs(__instance.m_itemData);
                break;
        }
    }
}
