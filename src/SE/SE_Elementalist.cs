/*
 * Belt status effect that carries an Elemental Magic skill bonus and shows it in its tooltip.
 * SetElementalMagic stores the value and rebuilds the text; writing the public field directly
 * leaves the old number showing.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_Elementalist : StatusEffect
    {
        public float m_elementalMagic;
        public void Awake()
        {
            name = "bmp_elementalist";
            m_name = "Elementalist Belt";
            m_tooltip = "Boost Elemental Magics skill level." + string.Format("\n<color=orange>ElementalMagic: +{0}</color>", m_elementalMagic);
        }

        public void SetElementalMagic(float value)
        {
            this.m_elementalMagic = value;
            m_tooltip = "Boost Elemental Magics skill level." + string.Format("\n<color=orange>ElementalMagic: +{0}</color>", m_elementalMagic);
        }
    }

}
