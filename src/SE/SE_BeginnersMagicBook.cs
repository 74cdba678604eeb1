/*
 * Book status effect that adds a percentage to the wearer's Eitr regeneration multiplier and keeps
 * a flat Eitr value for its tooltip. Each setter stores one field and rebuilds the tooltip from
 * both, so calling them in either order ends with both numbers shown.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_BeginnersMagicBook : StatusEffect
    {
        public float m_eitrRegen;
        public float m_eitr;
        public void Awake()
        {
            // Only the internal name is set here; m_name is not assigned.
            name = "bmp_beginners_magicbook";
            m_tooltip = "Boost wearer's Eitr and Eitr regen." +
                string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }

        public void SetEitrRegen(float value)
        {
            this.m_eitrRegen = value;
            m_tooltip = "Boost wearer's Eitr and Eitr regen." +
                string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }
        public void SetEitr(float eitr)
        {
            this.m_eitr = eitr;
            m_tooltip = "Boost wearer's Eitr and Eitr regen." +
                string.Format("\n<color=orange>Eitr: +{0}</color>", m_eitr) +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }
        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            eitrRegen += (this.m_eitrRegen / 100.0f);
        }
    }

}
