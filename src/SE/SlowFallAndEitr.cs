/*
 * Cape status effect that caps falling speed, cancels fall damage and lists an eitr bonus in its
 * tooltip. The Enable Slow Fall setting is read on every velocity and damage callback, so turning
 * it off takes effect at once. The tooltip reflects the setting only as it was when Awake or
 * SetEitr last ran.
 */
using System.Linq;
using MagicPlugin.Functions;
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SlowFallAndEitr : StatusEffect
    {
        public float m_maxFallSpeed = 5f;
        public float m_fallDamageModifier = -1f;
        public float m_eitr;

        public void Awake()
        {
            m_name = "Slow Fall";
            if (Plugin._enableSlowFall.Value == Toggle.On)
            {
                m_tooltip = "$bmr_featherfall_tooltip" + string.Format("\nLimit fall speed: <color=orange>{0}m/s</color>", m_maxFallSpeed) + string.Format("\nFall damage: <color=orange>{0}%</color>", m_fallDamageModifier * 100f) + string.Format("\nEitr: <color=orange>+{0}</color>", m_eitr);
            }
            else
            {
                m_tooltip = "$bmr_featherfall_tooltip" + string.Format("\nEitr: <color=orange>+{0}</color>", m_eitr);
            }
            // Looks up an already loaded sprite named SlowFall; if none is loaded, the icon stays
            // null.
            m_icon = Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "SlowFall");
        }

        public void SetEitr(float eitr)
        {
            m_eitr = eitr;

            if (Plugin._enableSlowFall.Value == Toggle.On)
            {
                m_tooltip = "$bmr_featherfall_tooltip" + string.Format("\nLimit fall speed: <color=orange>{0}m/s</color>", m_maxFallSpeed) + string.Format("\nFall damage: <color=orange>{0}%</color>", m_fallDamageModifier * 100f) + string.Format("\nEitr: <color=orange>+{0}</color>", m_eitr);
            }
            else
            {
                m_tooltip = "$bmr_featherfall_tooltip" + string.Format("\nEitr: <color=orange>+{0}</color>", m_eitr);
            }
        }

        public override void ModifyWalkVelocity(ref Vector3 vel)
        {
            if (Plugin._enableSlowFall.Value == Toggle.Off)
                return;

            // Only downward speed is clamped: with the default cap of 5, a vertical velocity of
            // -12 becomes -5, while upward motion is untouched. A cap of 0 or less disables the
            // limit.
            if (m_maxFallSpeed > 0f && vel.y < -m_maxFallSpeed)
                vel.y = -m_maxFallSpeed;
        }

        public override void ModifyFallDamage(float baseDamage, ref float damage)
        {
            if (Plugin._enableSlowFall.Value == Toggle.Off)
                return;

            // With the default modifier of -1 the base damage is subtracted in full, so 30 base on
            // 30 current gives 0. The clamp stops a larger reduction from going below zero.
            damage += baseDamage * m_fallDamageModifier;
            if (damage < 0f)
                damage = 0f;
        }
    }
}
