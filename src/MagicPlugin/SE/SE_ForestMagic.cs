/*
 * Status effect named Forest Magic that raises eitr regeneration by m_eitrRegen percent.
 * SetEitrRegen updates both the bonus and the tooltip's floored figure.
 */
using UnityEngine;

namespace MagicPlugin.MagicPlugin.SE;

internal class SE_ForestMagic : StatusEffect
{
	public float m_eitrRegen;
	public void Awake()
	{
		m_name = "Forest Magic";
		name = "Forest Magic";
		m_tooltip = "This pair of armor doesn't give\nenough armor but gives alot of\nbenefits to a newborn mage.\n"
		 + $"\nEitr regen increase by <color=orange>+{Mathf.FloorToInt(m_eitrRegen)}%</color>";
	}
	public void SetEitrRegen(float bonus)
	{
		m_eitrRegen = bonus;
		m_tooltip = "This pair of armor doesn't give\nenough armor but gives alot of\nbenefits to a newborn mage.\n"
		+ $"\nEitr regen increase by <color=orange>+{Mathf.FloorToInt(m_eitrRegen)}%</color>";
	}
	public override void ModifyEitrRegen(ref float eitrRegen)
	{
		// The percent is added as a fraction, so 25 adds 0.25 to eitrRegen.
		eitrRegen += m_eitrRegen / 100f;
	}
}
