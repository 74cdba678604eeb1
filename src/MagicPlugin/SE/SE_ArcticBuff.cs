/*
 * Status effect named Arctic Buff, the name the player and SEMan patches check before blocking
 * Cold and Freezing. It adds a percentage bonus to eitr regeneration. Awake writes the tooltip
 * from whatever m_eitrRegen holds at that moment, and SetEitrRegen stores a new bonus and rebuilds
 * the tooltip so the floored percentage matches.
 */
using UnityEngine;

namespace MagicPlugin.MagicPlugin.SE;

internal class SE_ArcticBuff : StatusEffect
{
	public float m_eitrRegen;
	public void Awake()
	{
		m_name = "Arctic Buff";
		name = "Arctic Buff";
		m_tooltip = "The Polarwolf armor gives you enough\nprotection to cold so you won't suffer\nfrom freezing to death in the mountains.\nIt's also imbued with magic so you\nreplenish your eitr alot faster.\n "
		 + $"\nEitr regen increase by <color=orange>+{Mathf.FloorToInt(m_eitrRegen)}%</color>"
		 + "\n<color=orange>Resistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>";
	}
	public void SetEitrRegen(float bonus)
	{
		m_eitrRegen = bonus;
		m_tooltip = "The Polarwolf armor gives you enough\nprotection to cold so you won't suffer\nfrom freezing to death in the mountains.\nIt's also imbued with magic so you\nreplenish your eitr alot faster.\n "
		+ $"\nEitr regen increase by <color=orange>+{Mathf.FloorToInt(m_eitrRegen)}%</color>"
		+ "\n<color=orange>Resistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>";
	}
	public override void ModifyEitrRegen(ref float eitrRegen)
	{
		// The percent is added as a fraction: a bonus of 50 adds 0.5.
		eitrRegen += m_eitrRegen / 100f;
	}
}
