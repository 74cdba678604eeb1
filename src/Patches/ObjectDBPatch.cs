/*
 * Postfix on ObjectDB.Awake, at very high Harmony priority. It registers six food prefabs from the
 * asset bundle with the feaster through Helper, and appends fourteen cooldown status effects to
 * the database's status-effect list.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using UnityEngine;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class ObjectDBPatch
{
    /// <summary>
    /// VeryHigh priority runs this postfix before lower-priority postfixes on the same method.
    /// </summary>
    [HarmonyPriority(Priority.VeryHigh)]
    [HarmonyPostfix]
    [HarmonyPatch(typeof(ObjectDB), "Awake")]
    static void Awake_Postfix(ObjectDB __instance)
    {
        RegisterToFeaster(__instance);

        // cooldown status effects
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("necktotem_cooldown", "$bmp_necktotem", PrefabsSetup._neckTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("wolftotem_cooldown", "$bmp_wolftotem", PrefabsSetup._wolfTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("crystaltotem_cooldown", "$bmp_crystaltotem", PrefabsSetup._crystalTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("skulltotem_cooldown", "$bmp_skulltotem", PrefabsSetup._skullTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("modersheritage_cooldown", "$bmp_modersinheritence", PrefabsSetup._modersIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("yagluthsheritage_cooldown", "$bmp_yagluthsinheritence", PrefabsSetup._yagluthsIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("asksvintotem_cooldown", "$bmp_askvintotem", PrefabsSetup._asksvinTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("charredtotem_cooldown", "$bmp_charredtotem", PrefabsSetup._charredTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("draketotem_cooldown", "$bmp_draketotem", PrefabsSetup._drakeTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("seekertotem_cooldown", "$bmp_seekerbrutetotem", PrefabsSetup._seekerTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("valkyrietotem_cooldown", "$bmp_valkyrietotem", PrefabsSetup._valkyrieTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("bjorntotem_cooldown", "$bmp_bjorntotem", PrefabsSetup._bjornTotemIcon));
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("viletotem_cooldown", "$bmp_viletotem", PrefabsSetup._vileTotemIcon));
        // Given by CharacterPatch to creatures hit by the Eikthyr staff.
        __instance.m_StatusEffects.Add(Helper.CreateCooldown("stun_immunity", "stun_immunity", null));
    }
    
    private static void RegisterToFeaster(ObjectDB objectDB)
    {
        // Feaster registration is skipped unless Helper.ObjectDBAwake returns true, while the
        // cooldowns are added regardless.
        if (!Helper.ObjectDBAwake()) return;
        
        // Each food is loaded by name from the magic asset bundle, and all six pass true to
        // AddToFeaster.
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_MountainSoup"), true);
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_MountainStew"), true);
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_MushroomJam"), true);
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_MushroomPie"), true);
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_MushroomPuff"), true);
        Helper.AddToFeaster(objectDB, PrefabsSetup._magicBundle.LoadAsset<GameObject>("BMP_SautedMeatMushroom"), true);
    }
}
