using HarmonyLib;
using MagicPlugin.Functions;

namespace MagicPlugin.Patches;

/// <summary>
/// Gives every VisEquipment its tome and earring slot when it wakes, and updates the slot visuals
/// whenever the game updates the equipment visuals.
/// </summary>
[HarmonyPatch(typeof(VisEquipment))]
public class VisEquipmentPatch
{
    [HarmonyPostfix]
    [HarmonyPatch("Awake")]
    private static void Awake_Postfix(VisEquipment __instance)
    {
        MagicSlot._magicSlots[__instance] = new MagicSlot(__instance);
    }

    [HarmonyPostfix]
    [HarmonyPatch("UpdateEquipmentVisuals")]
    private static void UpdateEquipmentVisuals_Postfix(VisEquipment __instance)
    {
        if (MagicSlot._magicSlots.TryGetValue(__instance, out MagicSlot magicSlot)) magicSlot.UpdateEquipmentVisuals();
    }
}
