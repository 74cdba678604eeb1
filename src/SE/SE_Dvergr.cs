/*
 * Belt status effect that adds its percentage bonus to the wearer's Eitr regeneration multiplier.
 * SetEitrRegen stores the bonus and rebuilds the tooltip, which shows the unrounded value.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_Dvergr : StatusEffect
    {
        public float m_eitrRegen;
        public void Awake()
        {
            name = "bmp_dvergerbelt";
            m_name = "Dvergrs Belt"; 
            m_tooltip = "Boost wearer's eitr regen." +
               string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }

        public void SetEitrRegen(float value)
        {
            this.m_eitrRegen = value;
            m_tooltip = "Boost wearer's eitr regen." +
                string.Format("\n<color=orange>Eitr Regen: +{0}%</color>", m_eitrRegen);
        }

        public override void ModifyEitrRegen(ref float eitrRegen)
        {
            // A bonus of 10 adds 0.1 to the multiplier.
            eitrRegen += (this.m_eitrRegen / 100.0f);
        }
    }

}
