/*
 * Armor-set status effect that raises eitr regeneration by a percentage and shows that percentage
 * in its tooltip. The display name doubles as the object name, and SetEitrRegen rebuilds the
 * tooltip after the bonus is set.
 */
using MagicPlugin.JCAdditions;
using UnityEngine;
using static Skills;

namespace MagicPlugin.SE
{
    public class ArcticBuff : StatusEffect
    {
        private float m_eitrRegen;

        public void Awake()
        {
            m_name = "Arctic Buff";
            name = m_name;
            m_tooltip = string.Format("The Polarwolf armor set gives enough protection against cold and freezing. It is imbued with magic so its wearer will replenish eitr faster.\n\nEitr regen increased by <color=orange>+{0}%\nResistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>", Mathf.FloorToInt(m_eitrRegen));
        }

        public void SetEitrRegen(float bonus)
        {
            m_eitrRegen = bonus;
            m_tooltip = string.Format("The Polarwolf armor set gives enough protection against cold and freezing. It is imbued with magic so its wearer will replenish eitr faster.\n\nEitr regen increased by <color=orange>+{0}%\nResistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>", Mathf.FloorToInt(m_eitrRegen));
        }

        /// <summary>
        /// The percentage is added as a fraction, so a bonus of 25 adds 0.25 to the value passed
        /// in. The tooltip floors the percentage, so 12.7 displays as 12.
        /// </summary>
        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            eitrRegen += (m_eitrRegen / 100);
        }
    }
}
