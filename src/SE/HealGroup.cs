/*
 * Heal-over-time status effect for the healing staff. Its object name, healstaff_cooldown, is the
 * hash AttackPatch checks before granting BloodMagic experience. Total heal, tick interval and
 * duration are set through setters that also rebuild the tooltip. Setup then splits the total into
 * equal ticks, and UpdateStatusEffect applies one tick each time the interval elapses until the
 * ticks run out.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using MagicPlugin.JCAdditions;
using UnityEngine;
using static Skills;

namespace MagicPlugin.SE
{
    public class HealGroup : StatusEffect
    {
        public float m_healthOverTime;
        public float m_healthOverTimeInterval;
        public float m_healthOverTimeDuration;
        public float m_healthOverTimeTimer;
        public float m_healthOverTimeTicks;
        public float m_healthOverTimeTickHP;
        public SkillType m_levelUpSkill;
        public float m_levelUpSkillFactor = 0.2f;

        public void Awake()
        {
            m_name = "Staff Of Healing";
            name = "healstaff_cooldown";
            // The tooltip shows the heal per tick as total / (duration / interval). For example,
            // 100 HP over 10 seconds at a 2 second interval shows 20.
            m_tooltip = "Heals everyone over time." + string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) + string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
            m_icon = PrefabsSetup._magicBundle.LoadAsset<Sprite>("bmr_heart_icon");
        }

        public void SetHealthOverTimeInterval(float value)
        {
            m_healthOverTimeInterval = value;
            m_tooltip = "Heals everyone over time." + string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) + string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        public void SetHealthOverTime(float value)
        {
            m_healthOverTime = value;
            m_tooltip = "Heals everyone over time." + string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) + string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        public void SetHealthOverTimeDuration(float value)
        {
            m_healthOverTimeDuration = value;
            m_tooltip = "Heals everyone over time." + string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) + string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        /// <summary>
        /// Ticks are computed only when both the total heal and the interval are positive;
        /// otherwise ticks stay at zero and no healing happens. A zero or negative duration falls
        /// back to the effect's time to live. With a 10 second ttl, a 2 second interval and 50 HP,
        /// the effect runs 5 ticks of 10 HP.
        /// </summary>
        public override void Setup(Character character)
        {
            base.Setup(character);
            if (m_healthOverTime > 0 && m_healthOverTimeInterval > 0)
            {
                if (m_healthOverTimeDuration <= 0)
                    m_healthOverTimeDuration = m_ttl;
                m_healthOverTimeTicks = m_healthOverTimeDuration / m_healthOverTimeInterval;
                m_healthOverTimeTickHP = m_healthOverTime / m_healthOverTimeTicks;
                m_levelUpSkill = SkillType.BloodMagic;
            }
        }

        public override void UpdateStatusEffect(float dt)
        {
            base.UpdateStatusEffect(dt);

            if (m_healthOverTimeTicks > 0)
            {
                m_healthOverTimeTimer += dt;
                // The timer resets to zero rather than subtracting the interval, so time beyond
                // the interval in that frame is not carried into the next tick.
                if (m_healthOverTimeTimer > m_healthOverTimeInterval)
                {
                    m_healthOverTimeTimer = 0;
                    m_healthOverTimeTicks--;
                    m_character.Heal(m_healthOverTimeTickHP, true);
                }
            }
        }
    }
}
