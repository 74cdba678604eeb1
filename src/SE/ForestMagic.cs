/*
 * Armor-set status effect that adds a percentage bonus to eitr regeneration. It is named Forest
 * Magic for both its display and object names, and its setter rebuilds the tooltip.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class ForestMagic : StatusEffect
    {
        private float m_eitrRegen;

        public void Awake()
        {
            m_name = "Forest Magic";
            name = m_name;
            m_tooltip = string.Format("This pair of armor doesn't give enough armor defense to its wearer but will be beneficial to a newborn Mage.\n\nEitr regen increased by <color=orange>+{0}%</color>", Mathf.FloorToInt(m_eitrRegen));
        }

        public void SetEitrRegen(float bonus)
        {
            m_eitrRegen = bonus;
            m_tooltip = string.Format("This pair of armor doesn't give enough armor defense to its wearer but will be beneficial to a newborn Mage.\n\nEitr regen increased by <color=orange>+{0}%</color>", Mathf.FloorToInt(m_eitrRegen));
        }

        /// <summary>
        /// The bonus is added as a fraction: a setting of 10 turns the passed regen value into
        /// value + 0.1.
        /// </summary>
        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            eitrRegen += (m_eitrRegen / 100);
        }
    }
}
