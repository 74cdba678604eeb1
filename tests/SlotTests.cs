/*
 * Checks the tome and earring slots that the plug-in registers with the extended inventory API.
 * Equipping a tome or an earring puts it in the player's MagicSlot instead of the utility slot,
 * adds its status effect, writes a hash to the player's ZDO and attaches its visual. Turning the
 * tome setting off removes that slot, and tomes then go to the utility slot.
 */
using System.Linq;
using MagicPlugin.Functions;
using UnityEngine;
using Xunit;
using MagicPlugin.SE;
using Slots = AzuExtendedPlayerInventory.API;

namespace MagicPlugin.Tests;

/// <summary>The tome and earring slots.</summary>
[Collection("Game")]
public class SlotTests
{
    /// <summary>
    /// Test items are made as Utility, so any item that a magic slot doesn't take lands in the
    /// utility slot.
    /// </summary>
    private const ItemDrop.ItemData.ItemType Utility = ItemDrop.ItemData.ItemType.Utility;

    /// <summary>
    /// Returns the names of every child transform that starts with "BMP_", inactive ones included,
    /// which is how attached item visuals show up.
    /// </summary>
    private static string[] Attached(Player player) =>
        player.gameObject.GetComponentsInChildren<Transform>(true).Select(t => t.name).Where(n => n.StartsWith("BMP_")).ToArray();

    [Fact]
    public void EquippedTomeGoesIntoItsSlotWithItsEffectAndVisual()
    {
        Player player = World.NewPlayer();
        ItemDrop.ItemData beginners = World.Item("BMP_BeginnersMagicBook", "$bmp_beginners_magicbook", Utility);
        player.EquipItem(beginners);

        // Slots are kept per player, keyed by the player's VisEquipment.
        MagicSlot slot = MagicSlot._magicSlots[player.m_visEquipment];
        Assert.Same(beginners, slot._equippedTomeItem);
        Assert.Null(player.m_utilityItem);
        Assert.True(player.IsItemEquiped(beginners));
        Assert.True(player.GetSEMan().HaveStatusEffect("bmp_beginners_magicbook"));
        // The ZDO holds the stable hash of the tome's prefab name, and goes back to 0 once the
        // slot is empty.
        Assert.Equal("BMP_BeginnersMagicBook".GetStableHashCode(), player.m_nview.GetZDO().GetInt("TomeItem"));
        Assert.Equal(new[] { "BMP_BeginnersMagicBook" }, Attached(player));
        // Calling every slot getter from the API for this player yields only the tome.
        Assert.Equal(new[] { beginners }, Slots.GetSlots().GetItemFuncs.Select(get => get(player)).Where(i => i != null));
    }

    [Fact]
    public void ASecondTomeReplacesTheFirstAndUnequippingClearsTheSlot()
    {
        Player player = World.NewPlayer();
        ItemDrop.ItemData beginners = World.Item("BMP_BeginnersMagicBook", "$bmp_beginners_magicbook", Utility);
        ItemDrop.ItemData advance = World.Item("BMP_AdvanceMagicBook", "$bmp_advance_magicbook", Utility);
        player.EquipItem(beginners);
        // Equipping a second tome unequips the first and swaps their status effects.
        player.EquipItem(advance);

        MagicSlot slot = MagicSlot._magicSlots[player.m_visEquipment];
        Assert.Same(advance, slot._equippedTomeItem);
        Assert.False(player.IsItemEquiped(beginners));
        Assert.False(player.GetSEMan().HaveStatusEffect("bmp_beginners_magicbook"));
        Assert.True(player.GetSEMan().HaveStatusEffect("bmp_advance_magicbook"));

        player.UnequipItem(advance);
        Assert.Null(slot._equippedTomeItem);
        Assert.False(player.GetSEMan().HaveStatusEffect("bmp_advance_magicbook"));
        Assert.Equal(0, player.m_nview.GetZDO().GetInt("TomeItem"));
    }

    [Fact]
    public void EarringSlotTakesEarringsAndUnequipAllEmptiesBothSlots()
    {
        Player player = World.NewPlayer();
        ItemDrop.ItemData earring = World.Item("BMP_Eitr_Earring", "$bmp_eitr_earring", Utility);
        ItemDrop.ItemData tome = World.Item("BMP_DruidsTome", "$bmp_druidstome", Utility);
        player.EquipItem(earring);
        player.EquipItem(tome);
        MagicSlot slot = MagicSlot._magicSlots[player.m_visEquipment];
        Assert.Equal((earring, tome), (slot._equippedEarringItem, slot._equippedTomeItem));
        // The druid's tome effect is an AddEitr that grants 62 eitr.
        Assert.Equal(62f, ((AddEitr)player.GetSEMan().m_statusEffects.Single(se => se.name == "bmp_druidstome")).m_eitr);

        // UnequipAllItems empties both slots and leaves the player with no status effects.
        player.UnequipAllItems();
        Assert.Equal((null, null), (slot._equippedEarringItem, slot._equippedTomeItem));
        Assert.Empty(player.GetSEMan().m_statusEffects);
    }

    [Fact]
    public void SlotsAreAddedAtStartAndRemovedWhenTheirSettingIsOff()
    {
        // Slot names are listed in registration order, Tome before Earring.
        Assert.Equal(new[] { "Tome", "Earring" }, Slots.GetSlots().SlotNames);
        Player player = World.NewPlayer();
        ItemDrop.ItemData tome = World.Item("BMP_DruidsTome", "$bmp_druidstome", Utility);
        try
        {
            // Switching the setting off removes the Tome slot at once. The finally switches it
            // back on, and the last assert shows that this adds the slot again.
            Plugin._enableTomeSlot.Value = Toggle.Off;
            Assert.Equal(new[] { "Earring" }, Slots.GetSlots().SlotNames);
            player.EquipItem(tome);
            Assert.Same(tome, player.m_utilityItem);
        }
        finally
        {
            Plugin._enableTomeSlot.Value = Toggle.On;
        }
        Assert.Equal(new[] { "Tome", "Earring" }, Slots.GetSlots().SlotNames);
    }
}
