/*
 * Armor-set status effect that raises Eitr regeneration by a percentage; its tooltip also names
 * resistance to cold and freezing. The bonus field is private, so SetEitrRegen is the only way to
 * change it, and each call rebuilds the tooltip.
 */
using UnityEngine;

namespace MagicPlugin.SE
{

    public class SE_ArcticBuff : StatusEffect
    {
        private float m_eitrRegen;


        public void Awake()
        {
            m_name = "Arctic Buff";
            name = m_name;
            m_tooltip = string.Format("The Polarwolf armor set gives enough protection against cold and freezing. " +
                "It is imbued with magic so its wearer will replenish eitr faster.\n\n" +
                "Eitr regen increased by <color=orange>+{0}%\nResistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>",
                Mathf.FloorToInt(this.m_eitrRegen));
        }

        public void SetEitrRegen(float bonus)
        {
            this.m_eitrRegen = bonus;
            // FloorToInt only affects the displayed number: a bonus of 12.8 shows as +12%, while
            // ModifyEitrRegen still adds the unrounded 0.128.
            m_tooltip = string.Format("The Polarwolf armor set gives enough protection against cold and freezing. " +
                "It is imbued with magic so its wearer will replenish eitr faster.\n\n" +
                "Eitr regen increased by <color=orange>+{0}%\nResistant</color> VS <color=orange>Cold</color> and <color=orange>Freezing</color>",
                Mathf.FloorToInt(this.m_eitrRegen));
        }

        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            eitrRegen += (this.m_eitrRegen / 100.0f);
        }
    }

}
