/*
 * Stand-in for the Jewelcrafting plug-in's API, with a plug-in class under its GUID so the host can
 * load it. Templates are new ring and necklace prefabs, each with an ItemDrop of its own, held as
 * assets (under an inactive root); the gemcutter's table is a crafting station piece that joins
 * ZNetScene when it wakes.
 */
using BepInEx;
using BepInEx.Bootstrap;
using HarmonyLib;
using UnityEngine;

namespace Jewelcrafting
{
    public static class API
    {
        private static GameObject s_assets;
        private static GameObject s_table;

        public static bool IsLoaded() => Chainloader.PluginInfos.ContainsKey(JewelcraftingPlugin.GUID);

        public static GameObject CreateRingFromTemplate(string colorName, Color color) => CreateAsset($"JC_Ring_{colorName}").AddComponent<ItemDrop>().gameObject;

        public static GameObject CreateNecklaceFromTemplate(string colorName, Color color) => CreateAsset($"JC_Necklace_{colorName}").AddComponent<ItemDrop>().gameObject;

        public static GameObject GetGemcuttersTable()
        {
            if (s_table == null) s_table = CreateAsset("gemcutters_table").AddComponent<CraftingStation>().gameObject;
            return s_table;
        }

        private static GameObject CreateAsset(string name)
        {
            if (s_assets == null)
            {
                s_assets = new GameObject("Jewelcrafting");
                s_assets.SetActive(false);
            }
            GameObject asset = new(name);
            asset.transform.SetParent(s_assets.transform, false);
            return asset;
        }

        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class RegisterTable
        {
            private static void Postfix(ZNetScene __instance)
            {
                GameObject table = GetGemcuttersTable();
                __instance.m_prefabs.Add(table);
                __instance.m_namedPrefabs[table.name.GetStableHashCode()] = table;
            }
        }
    }

    [BepInPlugin(GUID, "Jewelcrafting", "1.0.0")]
    public class JewelcraftingPlugin : BaseUnityPlugin
    {
        public const string GUID = "org.bepinex.plugins.jewelcrafting";

        private void Awake() => new Harmony(GUID).PatchAll(typeof(JewelcraftingPlugin).Assembly);
    }
}
