/*
 * Checks the stats the plug-in writes onto items as they wake in scene "main": damages, eitr and
 * stamina costs, cooldowns, regen and equip effects, each taken from a setting. Drop chooses the
 * stats by name token rather than by prefab, so some tests borrow an unrelated prefab. Settings
 * that a test changes are set back before it ends.
 */
using MagicPlugin.Functions;
using MagicPlugin.SE;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>Item stats applied from the settings when an ItemDrop wakes in scene "main".</summary>
[Collection("Game")]
public class ItemStatsTests
{
    /// <summary>
    /// Writes the token onto the prefab's shared data before instantiating it, so the woken
    /// ItemDrop's name decides which stats the plug-in applies. Prefabs that ObjectDB doesn't hold
    /// are looked up in ZNetScene.
    /// </summary>
    private static ItemDrop Drop(string prefab, string token)
    {
        GameObject itemPrefab = ObjectDB.instance.GetItemPrefab(prefab) ?? ZNetScene.instance.GetPrefab(prefab);
        itemPrefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_name = token;
        return Object.Instantiate(itemPrefab).GetComponent<ItemDrop>();
    }

    [Fact]
    public void HeritageGetsDamagesDrainsAreaAndCooldown()
    {
        ItemDrop.ItemData.SharedData shared = Drop("BMP_ModersInheritence", "$bmp_modersinheritence").m_itemData.m_shared;
        // Pierce 40, chop 50, pickaxe 50 and frost 120 are compared together as one tuple.
        Assert.Equal((40f, 50f, 50f, 120f), (shared.m_damages.m_pierce, shared.m_damages.m_chop, shared.m_damages.m_pickaxe, shared.m_damages.m_frost));
        Assert.Equal((100f, 30f), (shared.m_attack.m_attackEitr, shared.m_attack.m_attackStamina));
        Assert.Equal("modersheritage_cooldown", shared.m_attackStatusEffect.name);
        // The cooldown effect lasts 15 seconds, and the heritage's ice blast area gets a radius of
        // 5.
        Assert.Equal(15f, shared.m_attackStatusEffect.m_ttl);
        Assert.Equal(5f, ZNetScene.instance.GetPrefab("bmp_spawn_iceblast").GetComponent<Aoe>().m_radius);
    }

    [Fact]
    public void ScepterCostsFollowTheMagicSource()
    {
        ItemDrop.ItemData.SharedData shared = Drop("BMP_IceScepter", "$bmp_icescepter").m_itemData.m_shared;
        // With the default Eitr source, the primary attack costs 35 eitr and the secondary costs
        // 80 eitr, and neither costs stamina.
        Assert.Equal((35f, 0f, 80f, 0f), (shared.m_attack.m_attackEitr, shared.m_attack.m_attackStamina,
            shared.m_secondaryAttack.m_attackEitr, shared.m_secondaryAttack.m_attackStamina));
        // Both makes the primary cost 35 eitr and 35 stamina. Stamina moves the secondary's 80
        // entirely to stamina. The finally restores Eitr even if an assert fails.
        ConfigSetup._iceScepterSource.Value = MagicSource.Both;
        try
        {
            shared = Drop("BMP_IceScepter", "$bmp_icescepter").m_itemData.m_shared;
            Assert.Equal((35f, 35f), (shared.m_attack.m_attackEitr, shared.m_attack.m_attackStamina));
            ConfigSetup._iceScepterSource.Value = MagicSource.Stamina;
            shared = Drop("BMP_IceScepter", "$bmp_icescepter").m_itemData.m_shared;
            Assert.Equal((0f, 80f), (shared.m_secondaryAttack.m_attackEitr, shared.m_secondaryAttack.m_attackStamina));
        }
        finally
        {
            ConfigSetup._iceScepterSource.Value = MagicSource.Eitr;
        }
    }

    [Fact]
    public void ArmourPieceGetsRegenAndOneEitrEffectThatFollowsItsSetting()
    {
        // The token, not the belt prefab, makes this item the tattered cape: it gets 0.07 eitr
        // regen and a SlowFallAndEitr effect worth 10 eitr.
        ItemDrop cape = Drop("BMP_LightBelt", "$bmr_tattered_cape");
        ItemDrop.ItemData.SharedData shared = cape.m_itemData.m_shared;
        Assert.Equal(0.07f, shared.m_eitrRegenModifier);
        SlowFallAndEitr effect = Assert.IsType<SlowFallAndEitr>(shared.m_equipStatusEffect);
        Assert.Equal(10f, effect.m_eitr);

        // A second wake must keep the same effect object, and a change to the setting reaches that
        // object at once.
        Drop("BMP_LightBelt", "$bmr_tattered_cape");
        Assert.Same(effect, shared.m_equipStatusEffect);
        ConfigSetup._tatteredCapeEitr.Value = 20f;
        Assert.Equal(20f, effect.m_eitr);
        ConfigSetup._tatteredCapeEitr.Value = 10f;

        // The chest token gets an AddEitr effect instead.
        Assert.IsType<AddEitr>(Drop("BMP_LightningWand", "$bmr_tattared_chest").m_itemData.m_shared.m_equipStatusEffect);
    }

    [Fact]
    public void ItemsWakingOutsideTheMainSceneKeepTheirStats()
    {
        // An item woken while scene "start" is loaded keeps its prefab regen of 0. Once "main" is
        // back, the belt gets its bonus of 1 from the settings.
        SceneManager.LoadScene("start");
        try
        {
            Assert.Equal(0f, Drop("BMP_FlameWand", "$bmp_dvergrbelt").m_itemData.m_shared.m_eitrRegenModifier);
        }
        finally
        {
            SceneManager.LoadScene("main");
        }
        Assert.Equal(1f, Drop("BMP_FlameWand", "$bmp_dvergrbelt").m_itemData.m_shared.m_eitrRegenModifier);
    }
}
