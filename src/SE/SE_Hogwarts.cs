/*
 * Belt status effect that carries an elemental damage multiplier and shows it in its tooltip with
 * an x suffix, so 1.5 reads as 1.5x. SetDamageMultiplier stores the value and rebuilds the text;
 * writing the public field directly leaves it unchanged.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_Hogwarts : StatusEffect
    {
        public float m_damageMultiplier;
        public void Awake()
        {
            name = "bmp_hogwarts";
            m_name = "Hogwarts Belt"; 
            m_tooltip = "Boost wearer's elemental damages." +
               string.Format("\n<color=orange>Damage Multiplier: {0}x</color>", m_damageMultiplier);
        }

        public void SetDamageMultiplier(float value)
        {
            this.m_damageMultiplier = value;
            m_tooltip = "Boost wearer's elemental damages." +
                string.Format("\n<color=orange>Damage Multiplier: {0}x</color>", m_damageMultiplier);
        }
    }

}
