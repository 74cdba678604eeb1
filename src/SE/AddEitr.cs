/*
 * Status effect that holds an eitr bonus and shows it in its tooltip. SetEitr rebuilds the
 * tooltip, since Awake formats whatever m_eitr holds at that moment.
 */
using UnityEngine;

namespace MagicPlugin.SE
{
    public class AddEitr : StatusEffect
    {
        public float m_eitr;

        public void Awake()
        {
            m_tooltip = string.Format("Boost wearer's <color=orange>Eitr</color> by <color=orange>+{0}</color>.", m_eitr);
        }

        public void SetEitr(float eitr)
        {
            m_eitr = eitr;
            m_tooltip = string.Format("Boost wearer's <color=orange>Eitr</color> by <color=orange>+{0}</color>.", m_eitr);
        }
    }
}
