/*
 * Patches Skills.RaiseSkill in two steps. With the multiplier toggle on, the prefix scales the
 * gain for BloodMagic and ElementalMagic by their configured multipliers before the original runs.
 * When display is also on, the postfix shows a top-left message with that skill's level and
 * progress.
 */
using System;
using HarmonyLib;
using MagicPlugin.MagicPlugin.Utils;

namespace MagicPlugin.MagicPlugin.Patches;

[HarmonyPatch]
public static class SkillsPatch
{
	[HarmonyPatch(typeof(Skills), nameof(Skills.RaiseSkill))]
	public static class RaiseSkill_Patch
	{
		public static void Prefix(ref Skills __instance, ref Skills.SkillType skillType, ref float factor)
		{
			if (Plugin._enableExpMultiplier.Value == Toggle.On)
			{
				switch (skillType)
				{
					case Skills.SkillType.BloodMagic:
						factor *= Plugin._bmExpMultiplier.Value;
						break;
					case Skills.SkillType.ElementalMagic:
						factor *= Plugin._emExpMultiplier.Value;
						break;
				}
			}
		}


		public static void Postfix(Skills __instance, Skills.SkillType skillType, float factor = 1.0f)
		{
			if (Plugin._enableExpMultiplier.Value == Toggle.On && Plugin._displayExpGained.Value == Toggle.On)
			{
				if (skillType != Skills.SkillType.BloodMagic && skillType != Skills.SkillType.ElementalMagic) return;
				if (__instance.GetSkillLevel(skillType) >= 100.0f) return;
				// Any exception while building or sending the message is discarded, so it does not
				// escape RaiseSkill.
				try
				{
					if (__instance.GetSkillLevel(Skills.SkillType.BloodMagic) < 100.0f || __instance.GetSkillLevel(Skills.SkillType.ElementalMagic) < 100.0f)
					{
						var skill = __instance.GetSkill(skillType);
						// Progress as a percent of the next level's requirement: 30 accumulated of
						// 60 needed gives 30 / 0.6 = 50.
						var percentage = skill.m_accumulator / (skill.GetNextLevelRequirement() / 100f);
						__instance.m_player.Message(MessageHud.MessageType.TopLeft, $"Level {MagicPluginUtils.tFloat(skill.m_level, 0)} {skill.m_info.m_skill.ToString()} [{MagicPluginUtils.tFloat(skill.m_accumulator, 2)} / {MagicPluginUtils.tFloat(skill.GetNextLevelRequirement(), 2)}] ({MagicPluginUtils.tFloat(percentage, 0)}%)", 0,
						skill.m_info.m_icon);
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
