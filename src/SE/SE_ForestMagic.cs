/*
 * Armor-set status effect that adds a percentage to the wearer's Eitr regeneration multiplier. The
 * bonus field is private, so SetEitrRegen is the only way to change it, and each call also
 * rebuilds the tooltip.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_ForestMagic : StatusEffect
    {
        private float m_eitrRegen;
        public void Awake()
        {
            m_name = "Forest Magic";
            name = m_name;
            m_tooltip = string.Format("This pair of armor doesn't give enough armor defense to its wearer but will be beneficial to a newborn Mage.\n\nEitr regen increased by <color=orange>+{0}%</color>",
                Mathf.FloorToInt(this.m_eitrRegen));
        }

        public void SetEitrRegen(float bonus)
        {
            this.m_eitrRegen = bonus;
            m_tooltip = string.Format("This pair of armor doesn't give enough armor defense to its wearer but will be beneficial to a newborn Mage.\n\nEitr regen increased by <color=orange>+{0}%</color>",
                Mathf.FloorToInt(this.m_eitrRegen));
        }

        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            // A bonus of 5 adds 0.05; the tooltip floors the value, but this line uses it
            // unrounded.
            eitrRegen += (this.m_eitrRegen / 100.0f);
        }
    }

}
