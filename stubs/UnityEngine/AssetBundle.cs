/*
 * Stand-in for Unity's AssetBundle. No real bundle format is read: the stream holds a plain text
 * listing, one asset a line, "<name>: <Type>[, <Type>...]". "Sprite" makes a blank sprite; any other
 * type names are the components of a prefab GameObject of that name (type names are looked up in
 * the loaded assemblies, plain or under UnityEngine). Prefabs sit under an inactive root, as assets
 * do, so their components do not wake until a copy is instantiated. Lines starting with # are
 * comments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly List<Object> m_assets = new();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new();
            GameObject root = new("AssetBundle");
            root.SetActive(false);
            using StreamReader reader = new(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int colon = line.IndexOf(':');
                string name = line.Substring(0, colon).Trim();
                string[] types = line.Substring(colon + 1).Split(',').Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
                if (types.Length == 1 && types[0] == "Sprite")
                {
                    bundle.m_assets.Add(new Sprite { name = name });
                    continue;
                }
                GameObject prefab = new(name);
                prefab.transform.SetParent(root.transform, false);
                foreach (string type in types) prefab.AddComponent(FindType(type));
                bundle.m_assets.Add(prefab);
            }
            return bundle;
        }

        private static Type FindType(string name) =>
            AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name))
                .FirstOrDefault(t => t != null)
            ?? throw new InvalidOperationException($"AssetBundle: unknown component type {name}");

        public T LoadAsset<T>(string name) where T : Object =>
            m_assets.OfType<T>().FirstOrDefault(a => a.name == name);
    }
}
