/*
 * Stand-in for the game's items, attacks, hits, recipes and the two registries (ObjectDB for items,
 * recipes and status effects; ZNetScene for network prefabs), with the string helpers the plug-in
 * calls. Registries store and find by name; a dropped item that wakes gets its own copy of the
 * item data sharing the prefab's shared data, and learns its prefab from ObjectDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public class ItemDrop : MonoBehaviour
{
    public class ItemData
    {
        public enum ItemType
        {
            None,
            Material,
            Consumable,
            OneHandedWeapon,
            TwoHandedWeapon,
            Shield,
            Helmet,
            Chest,
            Legs,
            Shoulder,
            Utility = 18,
        }

        public class SharedData
        {
            public string m_name = "";
            public string m_description = "";
            public ItemType m_itemType;
            /// <summary>Placeholder for the missing art: every item carries one blank icon.</summary>
            public Sprite[] m_icons = { new Sprite() };
            public int m_maxQuality = 1;
            public float m_eitrRegenModifier;
            public HitData.DamageTypes m_damages;
            public Attack m_attack = new();
            public Attack m_secondaryAttack = new();
            public StatusEffect m_equipStatusEffect;
            public StatusEffect m_setStatusEffect;
            public StatusEffect m_attackStatusEffect;
            public PieceTable m_buildPieces;
        }

        public SharedData m_shared = new();
        public int m_quality = 1;
        public int m_variant;
        public bool m_equipped;
        public GameObject m_dropPrefab;

        public ItemData Clone() => (ItemData)MemberwiseClone();

        public Sprite GetIcon() => m_shared.m_icons[m_variant];

        /// <summary>
        /// The quality and world level are ignored in this stub, which returns the item's base
        /// damage as it is, unlike the game, which adds per-level damage for quality above 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HitData.DamageTypes GetDamage(int quality, float worldLevel) => m_shared.m_damages;
    }

    public ItemData m_itemData = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        m_itemData = m_itemData.Clone();
        if (m_itemData.m_dropPrefab == null && ObjectDB.instance != null)
            m_itemData.m_dropPrefab = ObjectDB.instance.GetItemPrefab(gameObject.name.Replace("(Clone)", ""));
    }
}

public class Attack
{
    public Humanoid m_character;
    public ItemDrop.ItemData m_weapon;
    public float m_damageMultiplier = 1f;
    public float m_attackEitr;
    public float m_attackStamina;

    public Attack Clone() => (Attack)MemberwiseClone();

    /// <summary>
    /// This stub only records the character and weapon and returns true, unlike the game, which can
    /// refuse the attack and handles stamina, eitr and animation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Start(Humanoid character, ItemDrop.ItemData weapon)
    {
        m_character = character;
        m_weapon = weapon;
        return true;
    }
}

public class HitData
{
    public enum DamageType
    {
        Blunt,
        Slash,
        Pierce,
        Chop,
        Pickaxe,
        Fire,
        Frost,
        Lightning,
        Poison,
        Spirit,
    }

    public enum DamageModifier
    {
        Normal,
        Resistant,
        VeryResistant,
        Weak,
        Immune,
    }

    public struct DamageModPair
    {
        public DamageType m_type;
        public DamageModifier m_modifier;
    }

    public struct DamageTypes
    {
        public float m_blunt;
        public float m_slash;
        public float m_pierce;
        public float m_chop;
        public float m_pickaxe;
        public float m_fire;
        public float m_frost;
        public float m_lightning;
        public float m_poison;
        public float m_spirit;

        public float GetTotalDamage() =>
            m_blunt + m_slash + m_pierce + m_chop + m_pickaxe + m_fire + m_frost + m_lightning + m_poison + m_spirit;
    }

    public struct DamageModifiers
    {
        public DamageModifier m_blunt, m_slash, m_pierce, m_chop, m_pickaxe, m_fire, m_frost, m_lightning, m_poison, m_spirit;

        public DamageModifier GetModifier(DamageType type) => Field(ref this, type);

        public void Apply(List<DamageModPair> pairs)
        {
            foreach (DamageModPair pair in pairs) Field(ref this, pair.m_type) = pair.m_modifier;
        }

        private static ref DamageModifier Field(ref DamageModifiers m, DamageType type)
        {
            switch (type)
            {
                case DamageType.Blunt: return ref m.m_blunt;
                case DamageType.Slash: return ref m.m_slash;
                case DamageType.Pierce: return ref m.m_pierce;
                case DamageType.Chop: return ref m.m_chop;
                case DamageType.Pickaxe: return ref m.m_pickaxe;
                case DamageType.Fire: return ref m.m_fire;
                case DamageType.Frost: return ref m.m_frost;
                case DamageType.Lightning: return ref m.m_lightning;
                case DamageType.Poison: return ref m.m_poison;
                default: return ref m.m_spirit;
            }
        }
    }

    public DamageTypes m_damage;
    public int m_toolTier;
    public Character m_attacker;

    public Character GetAttacker() => m_attacker;
}

public class Inventory
{
    public List<ItemDrop.ItemData> m_inventory = new();
}

public class Recipe : ScriptableObject
{
    public ItemDrop m_item;
    public int m_amount = 1;
    public bool m_enabled = true;
    public CraftingStation m_craftingStation;
    public int m_minStationLevel = 1;
    public Piece.Requirement[] m_resources = new Piece.Requirement[0];
}

public class Piece : MonoBehaviour
{
    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public int m_amountPerLevel = 1;
    }
}

public class PieceTable : MonoBehaviour
{
    public List<GameObject> m_pieces = new();
}

public class CraftingStation : MonoBehaviour
{
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;

    public List<GameObject> m_items = new();
    public List<Recipe> m_recipes = new();
    public List<StatusEffect> m_StatusEffects = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
    }

    public GameObject GetItemPrefab(string name) => m_items.FirstOrDefault(i => i != null && i.name == name);

    public GameObject GetItemPrefab(int hash) => m_items.FirstOrDefault(i => i != null && i.name.GetStableHashCode() == hash);

    public StatusEffect GetStatusEffect(string name) => m_StatusEffects.FirstOrDefault(se => se != null && se.name == name);
}

public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;

    public List<GameObject> m_prefabs = new();
    public Dictionary<int, GameObject> m_namedPrefabs = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        instance = this;
        foreach (GameObject prefab in m_prefabs) m_namedPrefabs[prefab.name.GetStableHashCode()] = prefab;
    }

    public GameObject GetPrefab(string name) => m_namedPrefabs.TryGetValue(name.GetStableHashCode(), out GameObject prefab) ? prefab : null;
}

/// <summary>Translates $tokens through the words added; a token with no word reads as its name.</summary>
public class Localization
{
    private static Localization s_instance;
    private readonly Dictionary<string, string> m_words = new();

    public static Localization instance => s_instance ??= new Localization();

    public void AddWord(string key, string value) => m_words[key] = value;

    public string Localize(string text) =>
        Regex.Replace(text, @"\$(\w+)", m => m_words.TryGetValue(m.Groups[1].Value, out string word) ? word : m.Groups[1].Value);
}

public static class StringExtensionMethods
{
    /// <summary>A hash that is the same in every run (string.GetHashCode is not).</summary>
    public static int GetStableHashCode(this string str)
    {
        unchecked
        {
            // This hash starts at 23 and multiplies by 31, so its numbers differ from the game's
            // own stable hash and agree only with other values hashed in this stub.
            int hash = 23;
            foreach (char c in str) hash = hash * 31 + c;
            return hash;
        }
    }
}

public static class Utils
{
    public static bool CustomStartsWith(string inputString, string prefix) => inputString.StartsWith(prefix, StringComparison.Ordinal);

    public static bool CustomEndsWith(string inputString, string suffix) => inputString.EndsWith(suffix, StringComparison.Ordinal);
}
