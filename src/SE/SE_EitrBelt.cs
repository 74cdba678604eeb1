/*
 * Belt status effect that holds a flat Eitr bonus and shows it in its tooltip. SetEitr stores the
 * value and rebuilds the text, so the shown number follows it.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_EitrBelt : StatusEffect
    {
        public float m_Eitr;
        public void Awake()
        {
            name = "bmp_eitrbelt";
            m_name = "Wizards Belt";
            m_tooltip = "Increase wearer's Eitr." + string.Format("\n<color=orange>Eitr: +{0}</color>", m_Eitr);
        }

        public void SetEitr(float value)
        {
            this.m_Eitr = value;
            m_tooltip = "Increase wearer's Eitr." + string.Format("\n<color=orange>Eitr: +{0}</color>", m_Eitr);
        }
    }

}
