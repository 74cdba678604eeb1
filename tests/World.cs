/*
 * Builds players, creatures and items for the tests from plain GameObjects, adding components in a
 * set order so that each Awake finds the components it needs.
 */
using UnityEngine;

namespace MagicPlugin.Tests;

/// <summary>Makes the game objects the tests act on, the way the game puts them together.</summary>
public static class World
{
    /// <summary>
    /// The object stays inactive while ZNetView, then the listed types, then T are added. Unity
    /// runs their Awake only on SetActive(true), and by then all of them are present.
    /// </summary>
    public static T Spawn<T>(string name, params System.Type[] before) where T : Component
    {
        GameObject go = new(name);
        go.SetActive(false);
        go.AddComponent<ZNetView>();
        foreach (System.Type type in before) go.AddComponent(type);
        T component = go.AddComponent<T>();
        go.SetActive(true);
        return component;
    }

    public static Player NewPlayer()
    {
        // Sets both maximum and current health to 100, gives an unarmed weapon, and makes this
        // player the local player, so the most recently created player is the local one.
        Player player = Spawn<Player>("Player", typeof(VisEquipment), typeof(Skills));
        player.m_unarmedWeapon = new GameObject("Unarmed").AddComponent<ItemDrop>();
        player.m_health = 100f;
        player.SetHealth(100f);
        Player.m_localPlayer = player;
        return player;
    }

    public static Character NewCreature(string token, Character.Faction faction)
    {
        Character creature = Spawn<Character>(token, typeof(BaseAI));
        creature.m_name = token;
        creature.m_faction = faction;
        creature.m_health = 100f;
        creature.SetHealth(100f);
        return creature;
    }

    /// <summary>An item from a registered prefab, given its token and type.</summary>
    public static ItemDrop.ItemData Item(string prefab, string token, ItemDrop.ItemData.ItemType type = ItemDrop.ItemData.ItemType.None, int quality = 1)
    {
        GameObject itemPrefab = ObjectDB.instance.GetItemPrefab(prefab);
        // The token and type are set on the cloned data, and the drop prefab points the item back
        // to its registered prefab.
        ItemDrop.ItemData item = itemPrefab.GetComponent<ItemDrop>().m_itemData.Clone();
        item.m_shared.m_name = token;
        item.m_shared.m_itemType = type;
        item.m_dropPrefab = itemPrefab;
        item.m_quality = quality;
        return item;
    }

    public static void Attack(Player player, ItemDrop.ItemData weapon)
    {
        // Clearing the current attack lets StartAttack begin a new attack with the given weapon in
        // the right hand.
        player.m_rightItem = weapon;
        player.m_currentAttack = null;
        player.StartAttack(null, false);
    }
}
