/*
 * Drives the plug-in's per-frame update through Loader.Tick while keys or buttons are held: the
 * unsummon hotkey, and attacks and movement while riding a summoned asksvin. Each held input is
 * released in a finally, so later ticks start with nothing pressed.
 */
using Host;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>What the plug-in does each frame.</summary>
[Collection("Game")]
public class PluginUpdateTests
{
    /// <summary>
    /// Sets or clears the unsummon key's main key and each of its modifiers; under the fixture's
    /// settings the modifier is LeftShift.
    /// </summary>
    private static void Press(bool down)
    {
        Input.SetKey(Plugin._unSummonKey.Value.MainKey, down);
        foreach (KeyCode modifier in Plugin._unSummonKey.Value.Modifiers) Input.SetKey(modifier, down);
    }

    private static Humanoid Summon(string name)
    {
        // Tameable is added before the Humanoid wakes, and the "$enemy_" prefix forms the summon's
        // name token.
        Humanoid summon = World.Spawn<Humanoid>(name, typeof(Tameable));
        summon.m_name = "$enemy_" + name;
        return summon;
    }

    [Fact]
    public void UnsummonKeyDismissesOnlyThePlayersOwnSummons()
    {
        World.NewPlayer();
        Humanoid own = Summon("BMP_NeckTotem_Neck_Spawn"), others = Summon("BMP_WolfTotem_Cultist_Spawn"), wild = Summon("Wolf");
        // The own summon belongs to the local player, "others" belongs to owner 2, and "wild" is a
        // plain wolf.
        others.m_nview.GetZDO().m_owner = 2L;

        Loader.Tick(1);
        // A destroyed Unity object converts to false, so these asserts check whether each creature
        // still exists. Without the key held, the own summon survives the first tick.
        Assert.True(own);
        Press(true);
        try
        {
            Loader.Tick(1);
        }
        finally
        {
            Press(false);
        }
        Assert.False(own);
        Assert.True(others && wild);
    }

    private static (Player rider, Humanoid steed, Sadle saddle) Ride()
    {
        Player rider = World.NewPlayer();
        rider.m_skills.GetSkill(Skills.SkillType.Ride).m_level = 50f;
        // The steed's three default items stand for bite, kick and charge. The saddle becomes the
        // rider's controller, so riding input reaches the steed.
        Humanoid steed = World.Spawn<Humanoid>("BMP_AskvinTotem_Spawn", typeof(BaseAI));
        steed.m_name = "$bmp_asksvin_summon";
        steed.m_defaultItems = new[] { new GameObject("bite"), new GameObject("kick"), new GameObject("charge") };
        foreach (GameObject item in steed.m_defaultItems) item.AddComponent<ItemDrop>();
        Sadle saddle = steed.gameObject.AddComponent<Sadle>();
        rider.m_doodadController = saddle;
        return (rider, steed, saddle);
    }

    private static void Hold(string button)
    {
        ZInput.SetButton(button, true);
        try
        {
            Loader.Tick(1);
        }
        finally
        {
            ZInput.SetButton(button, false);
        }
    }

    [Fact]
    public void RidingAnAsksvinAttacksWithItsItemsForScaledStamina()
    {
        (_, Humanoid steed, Sadle saddle) = Ride();
        Plugin._autoRun = true;
        Hold("SecondaryAttack");
        // SecondaryAttack picks the second default item, kick, and starts its attack. It costs 16
        // × 0.75 = 12 stamina, leaving 88 of 100, and it switches auto-run off.
        Assert.Same(steed.m_defaultItems[1].GetComponent<ItemDrop>().m_itemData, steed.m_rightItem);
        Assert.True(steed.InAttack());
        Assert.Equal(100f - 16f * 0.75f, saddle.GetStamina());
        Assert.False(Plugin._autoRun);

        steed.m_currentAttack = null;
        // With stamina at 20 and the last attack cleared, Block must not start an attack.
        saddle.m_stamina = 20f;
        Hold("Block");
        Assert.False(steed.InAttack());
    }

    [Fact]
    public void MovingWhileRidingStopsAutoRun()
    {
        Ride();
        Plugin._autoRun = true;
        Hold("Forward");
        Assert.False(Plugin._autoRun);
    }
}
