/*
 * Tracks each character's tome and earring in two extra equipment slots and draws their models.
 * Every VisEquipment maps to one MagicSlot in a static dictionary. SetTomeItem and SetEarringItem
 * store the item name and, when this side owns the networked object, write its stable hash to the
 * ZDO. UpdateEquipmentVisuals reads that hash back and swaps the attached models when it changed.
 * AddCustomSlot registers or removes the slots with the extended inventory API based on the config
 * toggle.
 */
using System.Collections.Generic;
using System.Linq;
using AzuExtendedPlayerInventory;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using UnityEngine.Serialization;

namespace MagicPlugin.Functions
{
  public class MagicSlot
  {
    /// <summary>
    /// The slot getters registered in ConfigureSlot look characters up here. A character without an
    /// entry reports no item.
    /// </summary>
    public static readonly Dictionary<VisEquipment, MagicSlot> _magicSlots =
      new Dictionary<VisEquipment, MagicSlot>();

    private readonly VisEquipment _visEquipment;

    /// <summary>
    /// Returned to the inventory API as the item held in the tome slot.
    /// </summary>
    public ItemDrop.ItemData _equippedTomeItem;
    public ItemDrop.ItemData _equippedEarringItem;
    private string _tomeItem;
    private string _earringItem;
    private List<GameObject> _tomeItemInstances;
    private List<GameObject> _earringItemInstances;
    /// <summary>
    /// Hash of the model currently attached, where 0 means none. Because it starts at 0, an empty
    /// slot draws nothing.
    /// </summary>
    private int _currentTomeItemHash;
    private int _currentEarringItemHash;

    public MagicSlot(VisEquipment visEquipment)
    {
      _visEquipment = visEquipment;
      _tomeItem = "";
      _earringItem = "";
      _tomeItemInstances = new List<GameObject>();
      _earringItemInstances = new List<GameObject>();
    }

    /// <summary>
    /// The name must start with "$bmp_" and end with either "_magicbook" or "tome".
    /// </summary>
    public static bool IsTomeItem(ItemDrop.ItemData item) =>
      Plugin._enableTomeSlot.Value != Toggle.Off
      && global::Utils.CustomStartsWith(item.m_shared.m_name, "$bmp_")
      && (global::Utils.CustomEndsWith(item.m_shared.m_name, "_magicbook")
        || global::Utils.CustomEndsWith(item.m_shared.m_name, "tome"));

    public static bool IsEarringItem(ItemDrop.ItemData item) =>
      Plugin._enableEarringSlot.Value != Toggle.Off
      && global::Utils.CustomStartsWith(item.m_shared.m_name, "$bmp_")
      && global::Utils.CustomEndsWith(item.m_shared.m_name, "_earring");

    private int GetHash(string zdoKey, string equippedItem)
    {
      ZDO zdo = _visEquipment.m_nview.GetZDO();
      // When a ZDO exists, its stored value wins even if it is 0, so other clients show the
      // owner's item. Without a ZDO, the local name's hash is used, and an empty name gives 0.
      return zdo != null ? zdo.GetInt(zdoKey) :
        !string.IsNullOrEmpty(equippedItem) ? equippedItem.GetStableHashCode() : 0;
    }

    /// <summary>
    /// The LOD group is refreshed only when at least one of the two attachments changed.
    /// </summary>
    public void UpdateEquipmentVisuals()
    {
      // The | does not short-circuit, so the tome and the earring are both checked on every call.
      if (SetTomeEquipped(GetHash("TomeItem", _tomeItem))
        | SetEarringEquipped(GetHash("EarringItem", _earringItem)))
        _visEquipment.UpdateLodgroup();
    }

    private bool SetTomeEquipped(int hash)
    {
      // An unchanged hash skips destroying and reattaching the models.
      if (_currentTomeItemHash == hash)
        return false;
      foreach (Object obj in _tomeItemInstances)
        Object.Destroy(obj);
      _tomeItemInstances.Clear();
      _currentTomeItemHash = hash;
      // A hash of 0 leaves the slot with no attached model.
      if (hash != 0)
        _tomeItemInstances = _visEquipment.AttachArmor(hash, -1, 0);
      return true;
    }

    private bool SetEarringEquipped(int hash)
    {
      // Same as the tome path, but for the earring's own instances and hash.
      if (_currentEarringItemHash == hash)
        return false;
      foreach (Object obj in _earringItemInstances)
        Object.Destroy(obj);
      _earringItemInstances.Clear();
      _currentEarringItemHash = hash;
      if (hash != 0)
        _earringItemInstances = _visEquipment.AttachArmor(hash, -1, 0);
      return true;
    }

    public void SetTomeItem(string name)
    {
      // The name is kept locally even for non-owners, but only the owner writes the ZDO. A null or
      // empty name is stored as 0.
      if (_tomeItem == name)
        return;
      _tomeItem = name;
      ZDO zdo = _visEquipment.m_nview.GetZDO();
      if (zdo == null || !_visEquipment.m_nview.IsOwner())
        return;
      zdo.Set("TomeItem", !string.IsNullOrEmpty(name) ? name.GetStableHashCode() : 0);
    }

    public void SetEarringItem(string name)
    {
      // Same as SetTomeItem, but writes the "EarringItem" key.
      if (_earringItem == name)
        return;
      _earringItem = name;
      ZDO zdo = _visEquipment.m_nview.GetZDO();
      if (zdo == null || !_visEquipment.m_nview.IsOwner())
        return;
      zdo.Set("EarringItem", !string.IsNullOrEmpty(name) ? name.GetStableHashCode() : 0);
    }

    public static void AddCustomSlot(ConfigEntry<Toggle> configEntry)
    {
      // Does nothing unless the extended inventory API is loaded.
      if (!API.IsLoaded())
        return;
      if (configEntry == Plugin._enableTomeSlot)
      {
        MagicSlot.ConfigureSlot("Tome", IsTomeItem, (MagicSlot slot) => slot._equippedTomeItem, ref configEntry);
      }
      else
      {
        // Any other config entry is ignored.
        if (!(configEntry == Plugin._enableEarringSlot))
          return;
        MagicSlot.ConfigureSlot("Earring", IsEarringItem, (MagicSlot slot) => slot._equippedEarringItem, ref configEntry);
      }
    }

    private static void ConfigureSlot(
      string name,
      System.Func<ItemDrop.ItemData, bool> isValid,
      System.Func<MagicSlot, ItemDrop.ItemData> get,
      ref ConfigEntry<Toggle> configEntry)
    {
      if (configEntry.Value == Toggle.On)
      {
        // Places the tome at the earring's index, which puts it before the earring, and the
        // earring one after the tome. For example, a tome at 5 puts the earring at 6. If the other
        // slot is absent, -1 is passed.
        int otherSlotIndex = API.GetSlots().SlotNames.ToList()
          .FindIndex(str => str == (name == "Tome" ? "Earring" : "Tome"));
        API.AddSlot(name, player =>
        {
          return MagicSlot._magicSlots.TryGetValue(player.m_visEquipment, out MagicSlot magicSlot)
            ? get(magicSlot) : null;
        }, isValid, otherSlotIndex < 0 ? -1 :
          name == "Tome" ? otherSlotIndex : otherSlotIndex + 1);
      }
      else
        API.RemoveSlot(name);
    }
  }
}
