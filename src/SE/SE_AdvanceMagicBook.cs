/*
 * Status effect that adds a percentage to the wearer's Eitr regeneration multiplier and also shows
 * a flat Eitr value in its tooltip. Each setter stores one field and then rebuilds the tooltip
 * from both fields, so the text ends up current whichever setter runs last. Assigning the public
 * fields directly leaves the tooltip unchanged.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_AdvanceMagicBook : StatusEffect
    {
        public float m_eitrRegen;
        public float m_eitr;

        public void Awake()
        {
            name = "bmp_advance_magicbook";
            m_name = "Advance Magic Book";
            m_tooltip = "Boost wearer's Eitr and Eitr regen." + string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);

        }
        public void SetEitrRegen(float value)
        {
            this.m_eitrRegen = value;
            m_tooltip = "Boost wearer's Eitr and Eitr regen." + string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }
        public void SetEitr(float eitr)
        {
            this.m_eitr = eitr;
            m_tooltip = "Boost wearer's Eitr and Eitr regen." + string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }
        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            // The percent becomes a fraction added to the running multiplier: m_eitrRegen 25 adds
            // 0.25, so a multiplier of 1.0 becomes 1.25.
            eitrRegen += (this.m_eitrRegen / 100.0f);
        }
    }

}
