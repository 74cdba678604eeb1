/*
 * Belt status effect that carries a Blood Magic skill bonus and shows it in its tooltip.
 * SetBloodMagic stores the value and rebuilds the text; assigning the public field directly leaves
 * the old number showing.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_Necromancer : StatusEffect
    {
        public float m_bloodMagic;
        public void Awake()
        {
            name = "bmp_necromancer";
            m_name = "Necromancers Belt";
            m_tooltip = "Boost Blood Magics skill level." + string.Format("\n<color=orange>BloodMagic: +{0}</color>", m_bloodMagic);
        }

        public void SetBloodMagic(float value)
        {
            this.m_bloodMagic = value;
            m_tooltip = "Boost Blood Magics skill level." + string.Format("\n<color=orange>BloodMagic: +{0}</color>", m_bloodMagic);
        }
    }

}
