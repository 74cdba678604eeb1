/*
 * Status effect that holds a BloodMagic skill bonus under the fixed object name bmp_necromancer
 * and shows it in its tooltip. SetBloodMagic rebuilds the tooltip once the value is set.
 */
using MagicPlugin.JCAdditions;

namespace MagicPlugin.SE
{
    public class Necromancer : StatusEffect
    {
        public float m_bloodMagic;

        public void Awake()
        {
            name = "bmp_necromancer";
            m_name = "Necromancers Belt";
            m_tooltip = "Boost Blood Magics skill level.\n" + string.Format("<color=orange>BloodMagic: +{0}</color>", m_bloodMagic);
        }

        public void SetBloodMagic(float value)
        {
            m_bloodMagic = value;
            m_tooltip = "Boost Blood Magics skill level.\n" + string.Format("<color=orange>BloodMagic: +{0}</color>", m_bloodMagic);
        }
    }
}
