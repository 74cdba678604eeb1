/*
 * Checks two player hooks. Gains in magic skills are multiplied by a setting and reported as
 * top-left messages. The Arctic Buff set effect keeps Cold and Freezing away but not Wet.
 */
using MagicPlugin.SE;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>Magic skill experience, and the Arctic Buff against the cold.</summary>
[Collection("Game")]
public class SkillAndEnvironmentTests
{
    [Fact]
    public void MagicExpIsMultipliedAndShownTopLeft()
    {
        Player player = World.NewPlayer();
        // A multiplier of 2 turns the 0.5 gain into an accumulator of 1, and the message shows 1
        // of 2 as 50%.
        Plugin._bmExpMultiplier.Value = 2f;
        try
        {
            player.RaiseSkill(Skills.SkillType.BloodMagic, 0.5f);
        }
        finally
        {
            Plugin._bmExpMultiplier.Value = 1f;
        }
        Assert.Equal(1f, player.m_skills.GetSkill(Skills.SkillType.BloodMagic).m_accumulator);
        Assert.Equal("Level 0 BloodMagic [1 / 2] (50%)", MessageHud.instance.m_messages[^1]);
    }

    [Fact]
    public void OtherSkillsAndHiddenGainsShowNoMessage()
    {
        Player player = World.NewPlayer();
        // The message count is taken first, because other tests leave their messages in the shared
        // MessageHud.
        int shown = MessageHud.instance.m_messages.Count;
        player.RaiseSkill(Skills.SkillType.WoodCutting, 0.5f);
        Plugin._displayExpGained.Value = Toggle.Off;
        try
        {
            player.RaiseSkill(Skills.SkillType.ElementalMagic, 0.5f);
        }
        finally
        {
            Plugin._displayExpGained.Value = Toggle.On;
        }
        // With the display setting off, the elemental gain is still stored but adds no message.
        // The wood-cutting gain adds none either.
        Assert.Equal(0.5f, player.m_skills.GetSkill(Skills.SkillType.ElementalMagic).m_accumulator);
        Assert.Equal(shown, MessageHud.instance.m_messages.Count);
    }

    [Fact]
    public void ArcticBuffKeepsColdAndFreezingAway()
    {
        Player cold = World.NewPlayer();
        Player warm = World.NewPlayer();
        StatusEffect arcticBuff = ObjectDB.instance.GetItemPrefab("BMP_PolarWolfHood").GetComponent<ItemDrop>().m_itemData.m_shared.m_setStatusEffect;
        // The warm player gets the hood's set effect and is already Cold before the environment
        // turns cold, freezing and wet.
        warm.GetSEMan().AddStatusEffect(arcticBuff);
        warm.GetSEMan().AddStatusEffect("Cold");
        EnvMan.instance.m_isCold = true;
        EnvMan.instance.m_isFreezing = true;
        EnvMan.instance.m_isWet = true;
        try
        {
            cold.UpdateEnvStatusEffects(Time.deltaTime);
            warm.UpdateEnvStatusEffects(Time.deltaTime);
            // While the buff is active, adding Freezing directly is refused and returns null.
            Assert.Null(warm.GetSEMan().AddStatusEffect("Freezing"));
        }
        finally
        {
            // Clears the shared EnvMan flags for later tests.
            EnvMan.instance.m_isCold = EnvMan.instance.m_isFreezing = EnvMan.instance.m_isWet = false;
        }
        // The unprotected player freezes. The buffed player loses Cold and never freezes, but
        // still gets Wet.
        Assert.True(cold.GetSEMan().HaveStatusEffect("Freezing"));
        Assert.False(warm.GetSEMan().HaveStatusEffect("Freezing"));
        Assert.False(warm.GetSEMan().HaveStatusEffect("Cold"));
        Assert.True(warm.GetSEMan().HaveStatusEffect("Wet"));
        Assert.IsType<SE_ArcticBuff>(arcticBuff);
    }
}
