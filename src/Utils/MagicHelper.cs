/*
 * Shared helpers: building a bare SE_Stats with only its object name and m_name set, localizing an
 * item prefab's shared name token, and truncating floats to a fixed number of decimals.
 */
using System;
using Groups;
using ItemManager;
using UnityEngine;
using static MagicPlugin.Functions.StavesSetup;

namespace MagicPlugin.Utils;

public static class MagicHelper
{
    public static SE_Stats CreateSE(string effectName, string m_name)
    {
        SE_Stats statusEffect = ScriptableObject.CreateInstance<SE_Stats>();
        statusEffect.name = effectName;
        statusEffect.m_name = m_name;
        return statusEffect;
    }

    public static string GetLocalizedName(ItemManager.Item item)
    {
        var nameToken = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_name;
        return Localization.instance.Localize(nameToken).Trim();
    }

    public static float tFloat(this float value, int digits)
    {
        double mult = Math.Pow(10, digits);
        // Truncates toward zero rather than rounding: 2.789f with digits 2 gives 278.9, cut to
        // 278, then 2.78, and -2.789f gives -2.78.
        return (float)Math.Truncate(mult * value) / (float)mult;
    }
}
