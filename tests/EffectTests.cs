using System.Linq;
using MagicPlugin.Functions;
using MagicPlugin.JCAdditions;
using MagicPlugin.SE;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>The rings and necklaces, and the status effects of the plug-in's items.</summary>
[Collection("Game")]
public class EffectTests
{
    private const ItemDrop.ItemData.ItemType Utility = ItemDrop.ItemData.ItemType.Utility;

    private static ItemDrop.ItemData.SharedData Jewel(string token) =>
        ObjectDB.instance.m_items.Select(i => i.GetComponent<ItemDrop>()?.m_itemData.m_shared).Single(s => s?.m_name == token);

    [Fact]
    public void TenRingsAndNecklacesAreMadeAtTheGemcuttersTable()
    {
        string[] jewels = ObjectDB.instance.m_recipes.Where(r => r.m_item.name.StartsWith("JC_"))
            .Select(r => r.m_item.m_itemData.m_shared.m_name).OrderBy(n => n).ToArray();
        Assert.Equal(10, jewels.Distinct().Count());
        Assert.Contains("$jc_necklace_eitrnecklace", jewels);
        Recipe ring = ObjectDB.instance.m_recipes.Single(r => r.m_item.m_itemData.m_shared.m_name == "$jc_ring_eitrring");
        Assert.Equal(("gemcutters_table", 3), (ring.m_craftingStation.name, ring.m_minStationLevel));

        Assert.Equal(0.25f, Jewel("$jc_ring_dvergrring").m_eitrRegenModifier);
        AddEitr eitr = Assert.IsType<AddEitr>(Jewel("$jc_necklace_eitrnecklace").m_equipStatusEffect);
        Assert.Equal(42f, eitr.m_eitr);
        RingsAndNecklaces._eitrNecklaceEitr.Value = 50f;
        Assert.Equal(50f, eitr.m_eitr);
        RingsAndNecklaces._eitrNecklaceEitr.Value = 42f;
    }

    [Fact]
    public void ResistanceJewelsAndEarringsMakeTheWearerVeryResistant()
    {
        Player player = World.NewPlayer();
        Assert.Equal(HitData.DamageModifier.Normal, player.GetDamageModifiers().GetModifier(HitData.DamageType.Frost));
        player.EquipItem(World.Item("BMP_FrostResist_Earring", "$bmp_frostresist_earring", Utility));
        Assert.Equal(HitData.DamageModifier.VeryResistant, player.GetDamageModifiers().GetModifier(HitData.DamageType.Frost));

        ItemDrop.ItemData ring = new() { m_shared = Jewel("$jc_ring_poisonresistring") };
        ring.m_shared.m_itemType = Utility;
        player.EquipItem(ring);
        Assert.Equal(HitData.DamageModifier.VeryResistant, player.GetDamageModifiers().GetModifier(HitData.DamageType.Poison));
    }

    [Fact]
    public void ArmourSetEffectsRaiseEitrRegen()
    {
        Player player = World.NewPlayer();
        player.GetSEMan().AddStatusEffect(ObjectDB.instance.GetItemPrefab("BMP_PolarWolfHood").GetComponent<ItemDrop>().m_itemData.m_shared.m_setStatusEffect);
        player.GetSEMan().AddStatusEffect(ObjectDB.instance.GetItemPrefab("BMP_TrollMagicHood").GetComponent<ItemDrop>().m_itemData.m_shared.m_setStatusEffect);
        float regen = 1f;
        player.GetSEMan().ModifyEitrRegen(ref regen);
        Assert.Equal(1.35f, regen, 3);
    }

    [Fact]
    public void CapesSlowTheFallUnlessSlowFallIsOff()
    {
        Player player = World.NewPlayer();
        ItemDrop.ItemData cape = World.Item("BMP_LightBelt", "$bmr_crimson_cape", ItemDrop.ItemData.ItemType.Shoulder);
        StatsSetup.CrimsonCape(cape);
        player.EquipItem(cape);
        Vector3 velocity = new(0f, -20f, 0f);
        float damage = 30f;
        player.GetSEMan().ModifyWalkVelocity(ref velocity);
        player.GetSEMan().ModifyFallDamage(30f, ref damage);
        Assert.Equal((-5f, 0f), (velocity.y, damage));

        Plugin._enableSlowFall.Value = Toggle.Off;
        try
        {
            velocity.y = -20f;
            player.GetSEMan().ModifyWalkVelocity(ref velocity);
            Assert.Equal(-20f, velocity.y);
        }
        finally
        {
            Plugin._enableSlowFall.Value = Toggle.On;
        }
    }

    [Fact]
    public void HealingStaffEffectHealsInTicks()
    {
        Player player = World.NewPlayer();
        player.SetHealth(50f);
        StatusEffect heal = ObjectDB.instance.GetItemPrefab("BMP_HealStaff").GetComponent<ItemDrop>().m_itemData.m_shared.m_attackStatusEffect;
        player.GetSEMan().AddStatusEffect(heal);
        for (int i = 0; i < 24; i++) player.FixedUpdate();
        Assert.Equal(50f, player.GetHealth());
        player.FixedUpdate();
        player.FixedUpdate();
        Assert.Equal(52.5f, player.GetHealth());
    }
}
