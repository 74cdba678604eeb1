/*
 * Status effect that holds an elemental damage multiplier under the fixed object name bmp_hogwarts
 * and shows it in its tooltip, for example as 1.5x. SetDamageMultiplier rebuilds the tooltip after
 * the value changes.
 */
using MagicPlugin.JCAdditions;

namespace MagicPlugin.SE
{
    public class Hogwarts : StatusEffect
    {
        public float m_damageMultiplier;

        public void Awake()
        {
            name = "bmp_hogwarts";
            m_name = "Hogwarts Belt";
            m_tooltip = "Boost wearer's elemental damages.\n" + string.Format("<color=orange>Damage Multiplier: {0}x</color>", m_damageMultiplier);
        }

        public void SetDamageMultiplier(float value)
        {
            m_damageMultiplier = value;
            m_tooltip = "Boost wearer's elemental damages.\n" + string.Format("<color=orange>Damage Multiplier: {0}x</color>", m_damageMultiplier);
        }
    }
}
