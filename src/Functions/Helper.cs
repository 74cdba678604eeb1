/*
 * Gathers small extension helpers for truncating floats, creating named status effects, drawing
 * reseeded random values and picking random array entries. It also holds helpers that register a
 * prefab in the scene's prefab list and hash lookup, or in the Feaster item's build table. Both
 * registration helpers either replace an existing entry or leave it alone, depending on overWrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace MagicPlugin.Functions
{
  public static class Helper
  {
    /// <summary>
    /// Goes up on every random draw, so two draws in the same frame with the same value still get
    /// different seeds.
    /// </summary>
    public static int seed;

    /// <summary>
    /// Truncates toward zero rather than rounding. For example, 3.789 with 2 digits gives 378.9
    /// truncated to 378, which is 3.78. Likewise, -1.239 gives -1.23.
    /// </summary>
    public static float tFloat(this float value, int digits)
    {
      double mult = Math.Pow(10.0, digits);
      return (float)(Math.Truncate(mult * value) / mult);
    }

    public static SE_Stats CreateCooldown(string effectName, string name, Sprite icon)
    {
      SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
      statusEffect.name = effectName;
      statusEffect.m_name = name;
      statusEffect.m_tooltip = name;
      statusEffect.m_icon = icon;
      return statusEffect;
    }

    public static float RandomValue(this float value)
    {
      ++seed;
      // Seeds from the game time in milliseconds plus value plus the counter. The result lies
      // between zero and value.
      UnityEngine.Random.InitState((int)((Time.time + value) * 1000f) + seed);
      return value * UnityEngine.Random.value;
    }

    private static int RandomValue(this int value)
    {
      ++seed;
      UnityEngine.Random.InitState((int)((Time.time + value) * 1000f) + seed);
      // The upper bound sits just under value, so flooring yields an index from 0 to value-1. For
      // example, 3 gives 0, 1 or 2.
      return Mathf.FloorToInt(UnityEngine.Random.Range(0.0f, value - 0.0001f));
    }

    public static string GetRandomElement(this string[] array) => array[RandomValue(array.Length)];

    public static void AddClonedObject(
      this ZNetScene zNetScene,
      GameObject gameObject,
      bool overWrite = true)
    {
      GameObject prefab;
      // Unity's bool conversion is false for a missing or destroyed prefab, so new names skip
      // straight to the add.
      if ((bool)(prefab = zNetScene.GetPrefab(gameObject.name)))
      {
        if (!overWrite)
          return;
        // The old entry leaves both the list and the hash lookup, so the two stay in step after
        // re-adding.
        zNetScene.m_prefabs.Remove(prefab);
        zNetScene.m_namedPrefabs.Remove(gameObject.name.GetStableHashCode());
      }
      zNetScene.m_prefabs.Add(gameObject);
      zNetScene.m_namedPrefabs.Add(gameObject.name.GetStableHashCode(), gameObject);
    }

    /// <summary>
    /// True only when an ObjectDB exists, has items, and can resolve the "Wood" prefab.
    /// </summary>
    public static bool ObjectDBAwake() =>
      ObjectDB.instance
      && ObjectDB.instance.m_items.Count != 0
      && ObjectDB.instance.GetItemPrefab("Wood");

    public static void AddToFeaster(
      this ObjectDB objectDB,
      GameObject gameObject,
      bool overWrite = true)
    {
      PieceTable table = objectDB.GetItemPrefab("Feaster").GetComponent<ItemDrop>()
        .m_itemData.m_shared.m_buildPieces;
      // Matching is by object reference. With overWrite, an existing piece is moved to the end of
      // the table.
      if (table.m_pieces.Contains(gameObject))
      {
        if (!overWrite)
          return;
        table.m_pieces.Remove(gameObject);
      }
      table.m_pieces.Add(gameObject);
    }
  }
}
