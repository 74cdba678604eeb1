/*
 * Adds two extra equipment slots, tome and earring, to players while the
 * AzuExtendedPlayerInventory API reports itself loaded. The equipped items are stored in the
 * MagicSlot entry keyed by the player's VisEquipment. Transpilers splice calls into
 * Humanoid.EquipItem, UnequipItem and UpdateEquipmentStatusEffects, so these items are claimed,
 * released and add their status effects. The prefixes and the postfix keep IsItemEquiped, the
 * visuals and unequip-all in step with the same slot state. Each hook returns early when the API
 * is absent, so the game's own behaviour is unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using HarmonyLib;
using MagicPlugin.Functions;

namespace MagicPlugin.Patches;

[HarmonyPatch]
public class HumanoidPatch
{
    [HarmonyPostfix]
    [HarmonyPatch(typeof(Humanoid), "IsItemEquiped")]
    private static void IsItemEquipped_Postfix(Humanoid __instance, ItemDrop.ItemData item, ref bool __result)
    {
        // This postfix only ever sets the result to true, so items outside the two slots keep the
        // game's own answer.
        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return;

        if (__instance is Player player)
        {
            if (MagicSlot._magicSlots.TryGetValue(player.m_visEquipment, out MagicSlot magicSlot))
            {
                if (magicSlot._equippedTomeItem == item || magicSlot._equippedEarringItem == item) __result = true;
            }
        }
    }
    
    [HarmonyPrefix]
    [HarmonyPatch(typeof(Humanoid), "SetupVisEquipment")]
    private static void SetupVisEquipment_Prefix(Humanoid __instance)
    {
        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return;

        if (__instance is not Player player)
        {
            return;
        }

        if (!MagicSlot._magicSlots.TryGetValue(player.m_visEquipment, out MagicSlot magicSlot))
        {
            return;
        }

        // Pushes each slot's prefab name into the MagicSlot before the game's visual setup runs,
        // or an empty string when the slot is empty.
        magicSlot.SetTomeItem(magicSlot._equippedTomeItem == null ? "" : magicSlot._equippedTomeItem.m_dropPrefab.name);
        magicSlot.SetEarringItem(magicSlot._equippedEarringItem == null ? "" : magicSlot._equippedEarringItem.m_dropPrefab.name);
    }

    [HarmonyPrefix]
    [HarmonyPatch(typeof(Humanoid), "UnequipAllItems")]
    private static void UnEquipAllItems_Prefix(Humanoid __instance)
    {
        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return;

        if (__instance is not Player humanoid) return;
        // Indexes the dictionary directly, so the player must already have a MagicSlot entry.
        // Passing false keeps equip effects from triggering for these removals.
        humanoid.UnequipItem(MagicSlot._magicSlots[humanoid.m_visEquipment]._equippedTomeItem, false);
        humanoid.UnequipItem(MagicSlot._magicSlots[humanoid.m_visEquipment]._equippedEarringItem, false);
    }

    [HarmonyTranspiler]
    [HarmonyPatch(typeof(Humanoid), "EquipItem")]
    private static IEnumerable<CodeInstruction> EquipItemTranspiler(IEnumerable<CodeInstruction> instructions, ILGenerator il)
    {
        List<CodeInstruction> codes = new List<CodeInstruction>(instructions);

        int itemTypeIndx = -1;
        for (int i = 0; i < codes.Count; i++)
        {
            // Keeps the last instruction that loads the Utility item type constant. If there is
            // none, the method is returned unpatched.
            if (codes[i].LoadsConstant(ItemDrop.ItemData.ItemType.Utility)) itemTypeIndx = i;
        }

        if (itemTypeIndx == -1) return codes;

        Label nextEquip = il.DefineLabel();

        int labelIndx = itemTypeIndx;
        // The first instruction at or after that point that carries a Label operand is taken as
        // the branch out of the utility case, and its target is reused as the jump for the magic
        // slots.
        for (; labelIndx < codes.Count; labelIndx++)
        {
            if (codes[labelIndx].operand is Label label)
            {
                nextEquip = label;
                break;
            }
        }
        
        // Pushes this, the item and the trigger-effects flag, then calls EquipItem. A true result
        // jumps to that target, so a tome or earring skips the remaining slot handling; a false
        // result falls through to the game's code.
        List<CodeInstruction> newInstructions = new List<CodeInstruction>
        {
            new CodeInstruction(OpCodes.Ldarg_0),
            new CodeInstruction(OpCodes.Ldarg_1),
            new CodeInstruction(OpCodes.Ldarg_2),
            new CodeInstruction(OpCodes.Call, AccessTools.DeclaredMethod(typeof(HumanoidPatch), nameof(EquipItem))),
            new CodeInstruction(OpCodes.Brtrue, nextEquip)
        };

        codes.InsertRange(labelIndx + 1, newInstructions);

        return codes;
    }

    [HarmonyTranspiler]
    [HarmonyPatch(typeof(Humanoid), nameof(Humanoid.UnequipItem))]
    private static IEnumerable<CodeInstruction> UnEquipItemTranspiler(IEnumerable<CodeInstruction> instructions)
    {
        MethodInfo methodInfo = AccessTools.DeclaredMethod(typeof(Humanoid), "SetupEquipment");

        List<CodeInstruction> list = instructions.ToList();
        // Finds the first call to SetupEquipment. The new call is inserted one instruction
        // earlier, ahead of the instruction before that call, so the slot is cleared before the
        // equipment is rebuilt.
        var index = list.FindIndex(i => i.Calls(methodInfo));
        
        List<CodeInstruction> newInstructions = new List<CodeInstruction>()
        {
            new CodeInstruction(OpCodes.Ldarg_0),
            new CodeInstruction(OpCodes.Ldarg_1),
            new CodeInstruction(OpCodes.Call, AccessTools.DeclaredMethod(typeof(HumanoidPatch), nameof(UnEquipItem))),
        };
        
        list.InsertRange(index - 1, newInstructions);

        return list;
    }
    
    [HarmonyTranspiler]
    [HarmonyPatch(typeof(Humanoid), nameof(Humanoid.UpdateEquipmentStatusEffects))]
    private static IEnumerable<CodeInstruction> StatusEffectsTranspiler(IEnumerable<CodeInstruction> instructions)
    {
        List<CodeInstruction> list = instructions.ToList();
        
        // Inserted after the first two instructions. By then local 0 must already hold the
        // method's status-effect set, because AddStatusEffects receives that local.
        list.InsertRange(2, new List<CodeInstruction>
        {
            new CodeInstruction(OpCodes.Ldarg_0),
            new CodeInstruction(OpCodes.Ldloc_0),
            new CodeInstruction(OpCodes.Call, AccessTools.DeclaredMethod(typeof(HumanoidPatch), nameof(AddStatusEffects)))
        });

        return list;
    }

    private static bool EquipItem(Humanoid humanoid, ItemDrop.ItemData item, bool triggerEquipmentEffects)
    {
        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return false;
        
        if (humanoid is not Player player) return false;

        // Unequips the previous tome first, then records the new one. Returning true tells the
        // transpiled branch that the item was handled.
        if (MagicSlot.IsTomeItem(item))
        {
            player.UnequipItem(MagicSlot._magicSlots[player.m_visEquipment]._equippedTomeItem, triggerEquipmentEffects);
            MagicSlot._magicSlots[player.m_visEquipment]._equippedTomeItem = item;
            
            return true;
        }

        if (MagicSlot.IsEarringItem(item))
        {
            player.UnequipItem(MagicSlot._magicSlots[player.m_visEquipment]._equippedEarringItem, triggerEquipmentEffects);
            MagicSlot._magicSlots[player.m_visEquipment]._equippedEarringItem = item;
            
            return true;
        }

        return false;
    }
    
    private static void UnEquipItem(Humanoid humanoid, ItemDrop.ItemData item)
    {
        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return;
        
        if (humanoid is not Player player) return;
        
        // Both checks run, and each clears only the slot holding this exact item, so an item in
        // neither slot leaves both untouched.
        if(MagicSlot._magicSlots[player.m_visEquipment]._equippedTomeItem == item) MagicSlot._magicSlots[player.m_visEquipment]._equippedTomeItem = null;
        if(MagicSlot._magicSlots[player.m_visEquipment]._equippedEarringItem == item) MagicSlot._magicSlots[player.m_visEquipment]._equippedEarringItem = null;
    }

    static void AddStatusEffects(Humanoid humanoid, HashSet<StatusEffect> statusEffects)
    {

        if (!AzuExtendedPlayerInventory.API.IsLoaded()) return;
        
        if (humanoid is not Player player) return;

        if (!MagicSlot._magicSlots.TryGetValue(player.m_visEquipment, out MagicSlot magicSlot))
        {
            return;
        }
        
        // Items without an equip status effect add nothing, and the HashSet ignores an effect that
        // another item already added.
        StatusEffect tomeStatus = magicSlot._equippedTomeItem?.m_shared.m_equipStatusEffect;
        if (tomeStatus != null)
        {
            statusEffects.Add(tomeStatus);
        }
        
        StatusEffect earringStatus = magicSlot._equippedEarringItem?.m_shared.m_equipStatusEffect;
        if (earringStatus != null)
        {
            statusEffects.Add(earringStatus);
        }
    }
}
