/*
 * Heals the character over time. Setup splits the total healing into equal ticks, and
 * UpdateStatusEffect adds up elapsed time and heals once per interval until the tick count is used
 * up. The setters each store one value and rebuild the tooltip. Setup reads the values only once,
 * so they must be set before the effect is set up on a character.
 */
using System.Linq;
using UnityEngine;

namespace MagicPlugin.SE
{
    public class SE_HealGroup : StatusEffect
    {
        public float m_healthOverTime;
        public float m_healthOverTimeInterval;
        public float m_healthOverTimeDuration;
        public float m_healthOverTimeTimer;
        public float m_healthOverTimeTicks;
        public float m_healthOverTimeTickHP;


        public void Awake()
        {
            m_name = "Staff Of Healing";
            name = "healstaff_cooldown";
            // The tooltip shows the amount per tick: 100 HP over 10 s at 2 s intervals gives 100 /
            // (10 / 2) = 20.
            m_tooltip = "Heals everyone over time." +
                string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) +
                string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);

            // Searches every loaded Sprite for one named health_icon; FirstOrDefault leaves m_icon
            // null if none is found.
            m_icon = Resources.FindObjectsOfTypeAll<Sprite>().FirstOrDefault(x => x.name == "health_icon");
        }

        public void SetHealthOverTimeInterval(float value)
        {
            this.m_healthOverTimeInterval = value;
            m_tooltip = "Heals everyone over time." +
                string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) +
                string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        public void SetHealthOverTime(float value)
        {
            this.m_healthOverTime = value;
            m_tooltip = "Heals everyone over time." +
                string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) +
                string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        public void SetHealthOverTimeDuration(float value)
        {
            this.m_healthOverTimeDuration = value;
            m_tooltip = "Heals everyone over time." +
                string.Format("\n<color=orange>HealOverTime: {0}</color>", Mathf.FloorToInt(m_healthOverTime / (m_healthOverTimeDuration / m_healthOverTimeInterval))) +
                string.Format("\n<color=orange>Duration: {0}secs</color>", m_healthOverTimeDuration);
        }

        public override void Setup(Character character)
        {
            base.Setup(character);
            // Without a positive total and interval, no ticks are computed, which also avoids
            // dividing by a zero interval.
            if (!(m_healthOverTime > 0f) || !(m_healthOverTimeInterval > 0f))
                return;
            if (m_healthOverTimeDuration <= 0f)
                m_healthOverTimeDuration = m_ttl;
            // With a duration of 10 and an interval of 3, this gives 3.33 ticks. The remaining
            // 0.33 still passes the check in UpdateStatusEffect, so four heals of total / 3.33
            // land.
            this.m_healthOverTimeTicks = this.m_healthOverTimeDuration / this.m_healthOverTimeInterval;
            this.m_healthOverTimeTickHP = this.m_healthOverTime / this.m_healthOverTimeTicks;
        }

        public override void UpdateStatusEffect(float dt)
        {
            base.UpdateStatusEffect(dt);
            if (!(this.m_healthOverTimeTicks > 0f))
                return;
            this.m_healthOverTimeTimer += dt;
            // The comparison is strict, so a heal happens on the first frame after a full
            // interval. Resetting the timer to zero drops any time beyond the interval.
            if (!(this.m_healthOverTimeTimer > this.m_healthOverTimeInterval))
                return;
            this.m_healthOverTimeTimer = 0.0f;
            --this.m_healthOverTimeTicks;
            this.m_character.Heal(this.m_healthOverTimeTickHP, true);
        }
    }
}
