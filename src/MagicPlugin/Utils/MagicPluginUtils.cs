/*
 * Small helpers: one turns an item's name token into its localized display text, the other
 * truncates a float to a given number of decimal places.
 */
using System;
using BepInEx.Configuration;
using ItemManager;

namespace MagicPlugin.MagicPlugin.Utils
{
    internal static class MagicPluginUtils
    {
        public static string GetLocalizedNames(Item item)
        {
            string nameToken = item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_name;
            return Localization.instance.Localize(nameToken).Trim();
        }
        
        /// <summary>
        /// Truncates toward zero instead of rounding. For example, tFloat(2.678f, 2) gives 267.8,
        /// then 267, then 2.67, and -1.239f becomes -1.23.
        /// </summary>
        public static float tFloat(this float value, int digits)
        {
            var mult = Math.Pow(10.0, digits);
            var result = Math.Truncate(mult * value) / mult;
            return (float)result;
        }
    }
}
