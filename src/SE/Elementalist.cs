/*
 * Status effect that holds an ElementalMagic bonus under the fixed object name bmp_elementalist
 * and shows it in its tooltip. SetElementalMagic rebuilds the tooltip after the value changes.
 */
namespace MagicPlugin.SE
{
    public class Elementalist : StatusEffect
    {
        public float m_elementalMagic;

        public void Awake()
        {
            name = "bmp_elementalist";
            m_name = "Elementalist Belt";
            m_tooltip = "Boost Elemental Magics skill level.\n" + string.Format("<color=orange>ElementalMagic: +{0}</color>", m_elementalMagic);
        }

        public void SetElementalMagic(float value)
        {
            m_elementalMagic = value;
            m_tooltip = "Boost Elemental Magics skill level.\n" + string.Format("<color=orange>ElementalMagic: +{0}</color>", m_elementalMagic);
        }
    }
}
