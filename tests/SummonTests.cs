/*
 * Checks summon prefabs: the frosty slime's health and breath frost damage follow their settings
 * at once, and the armoured skeleton picks its gear at wake from the lists on its ArmoredSkeleton
 * component.
 */
using System.Linq;
using MagicPlugin.Functions;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>The slimes' settings and the armoured skeleton's equipment.</summary>
[Collection("Game")]
public class SummonTests
{
    [Fact]
    public void SlimesTakeHealthAndBreathFromTheirSettings()
    {
        Humanoid slime = ZNetScene.instance.GetPrefab("BMP_IcycleSlime_Friendly").GetComponent<Humanoid>();
        ItemDrop.ItemData.SharedData breath = ZNetScene.instance.GetPrefab("BMP_IcycleSlime_Attack_AOE").GetComponent<ItemDrop>().m_itemData.m_shared;
        Assert.Equal((200f, 90f), (slime.m_health, breath.m_damages.m_frost));
        // Changing the settings rewrites the registered prefabs directly. The defaults of 200 and
        // 90 are put back afterwards.
        ConfigSetup._frostySlimeHealth.Value = 300f;
        ConfigSetup._frostySlimeAoe.Value = 120f;
        Assert.Equal((300f, 120f), (slime.m_health, breath.m_damages.m_frost));
        ConfigSetup._frostySlimeHealth.Value = 200f;
        ConfigSetup._frostySlimeAoe.Value = 90f;
    }

    [Fact]
    public void ArmouredSkeletonWakesWithRandomGearFromItsLists()
    {
        GameObject prefab = ZNetScene.instance.GetPrefab("BMP_SkullTotem_Spawn");
        ArmoredSkeleton lists = prefab.GetComponent<ArmoredSkeleton>();
        // Instantiate wakes the copy, which is left with one random set of four items (helmet,
        // chest, legs, cape, in that order) and one two-handed weapon.
        Humanoid skeleton = Object.Instantiate(prefab).GetComponent<Humanoid>();
        string[] worn = skeleton.m_randomSets.Single().m_items.Select(i => i.name).ToArray();
        Assert.Contains(worn[0], lists.m_helmet);
        Assert.Contains(worn[1], lists.m_chest);
        Assert.Contains(worn[2], lists.m_legs);
        Assert.Contains(worn[3], lists.m_cape);
        Assert.Contains(skeleton.m_randomWeapon.Single().name, lists.m_weapons2h);
        // The visible right-hand item is stored as the stable hash of a two-handed weapon's name.
        Assert.Contains(skeleton.GetComponent<VisEquipment>().m_rightItemHash, lists.m_weapons2h.Select(n => n.GetStableHashCode()));
    }
}
