/*
 * Stand-in for the game's creatures: Character, Humanoid, Player and the parts the plug-in reaches
 * on them (AI, taming, saddle, status effects, skills). It is not the game: it keeps the state the
 * plug-in reads and does the plain thing where a result runs through it (damage lowers health,
 * healing raises it up to the maximum, equipping fills the slot and refreshes visuals and equip
 * effects, the status effect manager adds, updates, removes and asks its effects). Harmony targets
 * are declared once, not inlined, with the parameter names the patches bind; Humanoid's EquipItem,
 * UnequipItem and UpdateEquipmentStatusEffects keep the IL shape the plug-in's transpilers expect.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public interface IDestructible
{
    void Damage(HitData hit);
}

public interface IDoodadController
{
}

public class Character : MonoBehaviour, IDestructible
{
    public enum Faction
    {
        Players,
        AnimalsVeg,
        ForestMonsters,
        Undead,
        Boss,
    }

    private static readonly List<Character> s_characters = new();

    public ZNetView m_nview;
    public BaseAI m_baseAI;
    public Tameable m_tameable;
    public SEMan m_seman;
    public string m_name = "";
    public Faction m_faction;
    /// <summary>Maximum health, as set on the prefab.</summary>
    public float m_health = 10f;
    public bool m_tamed;
    public bool m_pvp;
    public HitData.DamageModifiers m_damageModifiers;
    private float m_hp;

    protected virtual void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_baseAI = GetComponent<BaseAI>();
        m_tameable = GetComponent<Tameable>();
        m_seman = new SEMan(this);
        m_hp = m_health;
        s_characters.Add(this);
    }

    protected virtual void OnDestroy() => s_characters.Remove(this);

    public static List<Character> GetAllCharacters() => s_characters;

    public static void GetCharactersInRange(Vector3 point, float radius, List<Character> characters) =>
        characters.AddRange(s_characters.Where(c => Vector3.Distance(c.transform.position, point) <= radius));

    public SEMan GetSEMan() => m_seman;

    public virtual bool IsPlayer() => false;

    public bool IsOwner() => m_nview != null && m_nview.IsOwner();

    public bool IsTamed() => m_tamed;

    public bool IsMonsterFaction() => m_faction != Faction.Players && m_faction != Faction.AnimalsVeg;

    public bool IsPVPEnabled() => m_pvp;

    public bool IsDead() => m_hp <= 0f;

    public float GetHealth() => m_hp;

    public float GetMaxHealth() => m_health;

    public void SetHealth(float health) => m_hp = Mathf.Min(health, m_health);

    /// <summary>
    /// In this stub showText is ignored and healing happens on any instance. In the game, healing
    /// is done by the owner, and a heal number shows when showText is true.
    /// </summary>
    public void Heal(float hp, bool showText = true) => SetHealth(m_hp + hp);

    public ZDOID GetZDOID() => m_nview != null && m_nview.GetZDO() != null ? m_nview.GetZDO().m_uid : ZDOID.None;

    /// <summary>The character's damage modifiers with its status effects' changes applied.</summary>
    public HitData.DamageModifiers GetDamageModifiers()
    {
        HitData.DamageModifiers mods = m_damageModifiers;
        m_seman.ModifyDamageMods(ref mods);
        return mods;
    }

    public void Damage(HitData hit) => RPC_Damage(0L, hit);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Damage(long sender, HitData hit)
    {
        if (IsDead()) return;
        m_hp -= hit.m_damage.GetTotalDamage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FixedUpdate()
    {
        m_seman.Update(Time.fixedDeltaTime);
    }
}

public class Humanoid : Character
{
    public class ItemSet
    {
        public GameObject[] m_items = new GameObject[0];
    }

    public ItemDrop.ItemData m_rightItem;
    public ItemDrop.ItemData m_chestItem;
    public ItemDrop.ItemData m_legItem;
    public ItemDrop.ItemData m_helmetItem;
    public ItemDrop.ItemData m_shoulderItem;
    public ItemDrop.ItemData m_utilityItem;
    public GameObject[] m_defaultItems = new GameObject[0];
    public ItemSet[] m_randomSets = new ItemSet[0];
    public GameObject[] m_randomWeapon = new GameObject[0];
    public ItemDrop m_unarmedWeapon;
    public VisEquipment m_visEquipment;
    public Inventory m_inventory = new();
    public Attack m_currentAttack;
    public HashSet<StatusEffect> m_equipmentStatusEffects = new();

    protected override void Awake()
    {
        base.Awake();
        m_visEquipment = GetComponent<VisEquipment>();
    }

    public ItemDrop.ItemData GetCurrentWeapon() => m_rightItem ?? m_unarmedWeapon?.m_itemData;

    public bool InAttack() => m_currentAttack != null;

    public bool StartAttack(Character target, bool secondaryAttack)
    {
        ItemDrop.ItemData weapon = GetCurrentWeapon();
        if (weapon == null) return false;
        m_currentAttack = (secondaryAttack ? weapon.m_shared.m_secondaryAttack : weapon.m_shared.m_attack).Clone();
        return m_currentAttack.Start(this, weapon);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsItemEquiped(ItemDrop.ItemData item) =>
        item != null && (m_rightItem == item || m_chestItem == item || m_legItem == item || m_helmetItem == item ||
                         m_shoulderItem == item || m_utilityItem == item);

    /// <summary>
    /// The slot is chosen by an if/else-if chain whose last arm is the Utility test, so the
    /// plug-in's transpiler finds the Utility constant and the end of the chain after it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool EquipItem(ItemDrop.ItemData item, bool triggerEquipEffects = true)
    {
        ItemDrop.ItemData.ItemType type = item.m_shared.m_itemType;
        if (type == ItemDrop.ItemData.ItemType.OneHandedWeapon || type == ItemDrop.ItemData.ItemType.TwoHandedWeapon)
        {
            UnequipItem(m_rightItem, triggerEquipEffects);
            m_rightItem = item;
        }
        else if (type == ItemDrop.ItemData.ItemType.Chest)
        {
            UnequipItem(m_chestItem, triggerEquipEffects);
            m_chestItem = item;
        }
        else if (type == ItemDrop.ItemData.ItemType.Legs)
        {
            UnequipItem(m_legItem, triggerEquipEffects);
            m_legItem = item;
        }
        else if (type == ItemDrop.ItemData.ItemType.Helmet)
        {
            UnequipItem(m_helmetItem, triggerEquipEffects);
            m_helmetItem = item;
        }
        else if (type == ItemDrop.ItemData.ItemType.Shoulder)
        {
            UnequipItem(m_shoulderItem, triggerEquipEffects);
            m_shoulderItem = item;
        }
        else if (type == ItemDrop.ItemData.ItemType.Utility)
        {
            UnequipItem(m_utilityItem, triggerEquipEffects);
            m_utilityItem = item;
        }
        item.m_equipped = IsItemEquiped(item);
        SetupEquipment();
        return item.m_equipped;
    }

    /// <summary>The statement before SetupEquipment is unconditional, as the transpiler needs.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UnequipItem(ItemDrop.ItemData item, bool triggerEquipEffects = true)
    {
        if (item == null) return;
        if (m_rightItem == item) m_rightItem = null;
        else if (m_chestItem == item) m_chestItem = null;
        else if (m_legItem == item) m_legItem = null;
        else if (m_helmetItem == item) m_helmetItem = null;
        else if (m_shoulderItem == item) m_shoulderItem = null;
        else if (m_utilityItem == item) m_utilityItem = null;
        item.m_equipped = false;
        SetupEquipment();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UnequipAllItems()
    {
        UnequipItem(m_rightItem, false);
        UnequipItem(m_chestItem, false);
        UnequipItem(m_legItem, false);
        UnequipItem(m_helmetItem, false);
        UnequipItem(m_shoulderItem, false);
        UnequipItem(m_utilityItem, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupEquipment()
    {
        if (m_visEquipment != null) SetupVisEquipment(m_visEquipment, false);
        UpdateEquipmentStatusEffects();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetupVisEquipment(VisEquipment visEq, bool isRagdoll)
    {
        visEq.SetRightItem(m_rightItem?.m_dropPrefab != null ? m_rightItem.m_dropPrefab.name.GetStableHashCode() : 0, 0);
        visEq.UpdateEquipmentVisuals();
    }

    /// <summary>Begins with the new set in local 0, as the transpiler needs.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateEquipmentStatusEffects()
    {
        HashSet<StatusEffect> set = new();
        AddEquipEffect(set, m_rightItem);
        AddEquipEffect(set, m_chestItem);
        AddEquipEffect(set, m_legItem);
        AddEquipEffect(set, m_helmetItem);
        AddEquipEffect(set, m_shoulderItem);
        AddEquipEffect(set, m_utilityItem);
        foreach (StatusEffect old in m_equipmentStatusEffects)
            if (!set.Contains(old)) m_seman.RemoveStatusEffect(old.name, true);
        foreach (StatusEffect added in set)
            if (!m_equipmentStatusEffects.Contains(added)) m_seman.AddStatusEffect(added);
        m_equipmentStatusEffects = set;
    }

    private static void AddEquipEffect(HashSet<StatusEffect> set, ItemDrop.ItemData item)
    {
        if (item?.m_shared.m_equipStatusEffect != null) set.Add(item.m_shared.m_equipStatusEffect);
    }
}

public class Player : Humanoid
{
    private static readonly List<Player> s_players = new();

    public static Player m_localPlayer;

    public Skills m_skills;
    public IDoodadController m_doodadController;
    public bool m_takeInput = true;
    public float m_eitr;

    protected override void Awake()
    {
        base.Awake();
        m_skills = GetComponent<Skills>();
        s_players.Add(this);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        s_players.Remove(this);
    }

    public static void GetPlayersInRange(Vector3 point, float range, List<Player> players) =>
        players.AddRange(s_players.Where(p => Vector3.Distance(p.transform.position, point) <= range));

    public override bool IsPlayer() => true;

    public long GetPlayerID() => GetZDOID().UserID;

    public bool TakeInput() => m_takeInput;

    public IDoodadController GetDoodadController() => m_doodadController;

    public float GetEitr() => m_eitr;

    public void RaiseSkill(Skills.SkillType skill, float value = 1f) => m_skills.RaiseSkill(skill, value);

    public float GetSkillFactor(Skills.SkillType skill) => m_skills.GetSkillFactor(skill);

    public void Message(MessageHud.MessageType type, string msg, int amount = 0, Sprite icon = null)
    {
        if (MessageHud.instance != null) MessageHud.instance.ShowMessage(type, msg, amount, icon);
    }

    /// <summary>Adds Freezing or Cold, and Wet, from the environment.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateEnvStatusEffects(float dt)
    {
        if (EnvMan.instance.IsFreezing()) m_seman.AddStatusEffect("Freezing");
        else if (EnvMan.instance.IsCold()) m_seman.AddStatusEffect("Cold");
        if (EnvMan.instance.IsWet()) m_seman.AddStatusEffect("Wet");
    }
}

public class BaseAI : MonoBehaviour
{
    public bool m_alerted;

    /// <summary>Characters of different factions are enemies.</summary>
    public static bool IsEnemy(Character a, Character b) => a != null && b != null && a.m_faction != b.m_faction;

    public bool IsAlerted() => m_alerted;
}

public class Tameable : MonoBehaviour
{
    public void UnSummon() => Destroy(gameObject);

    public Player GetPlayer(ZDOID characterID) =>
        Character.GetAllCharacters().OfType<Player>().FirstOrDefault(p => p.GetZDOID().Equals(characterID));
}

public class Sadle : MonoBehaviour, IDoodadController
{
    public Character m_character;
    public float m_stamina = 100f;

    private void Awake() => m_character = GetComponent<Character>();

    public Character GetCharacter() => m_character;

    /// <summary>The rider's Ride skill, 0 to 1.</summary>
    public float GetRiderSkill() => Player.m_localPlayer.GetSkillFactor(Skills.SkillType.Ride);

    public float GetStamina() => m_stamina;

    public void UseStamina(float v) => m_stamina = Mathf.Max(0f, m_stamina - v);
}

public class SEMan
{
    public readonly Character m_character;
    public readonly List<StatusEffect> m_statusEffects = new();

    public SEMan(Character character) => m_character = character;

    public StatusEffect AddStatusEffect(StatusEffect statusEffect, bool resetTime = false, int itemLevel = 0, float skillLevel = 0f) =>
        Internal_AddStatusEffect(statusEffect.name, statusEffect, resetTime, itemLevel, skillLevel);

    public StatusEffect AddStatusEffect(string name, bool resetTime = false, int itemLevel = 0, float skillLevel = 0f) =>
        Internal_AddStatusEffect(name, null, resetTime, itemLevel, skillLevel);

    /// <summary>Adds a copy of the effect (looked up in ObjectDB when none is given), or resets the one there.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public StatusEffect Internal_AddStatusEffect(string name, StatusEffect statusEffect, bool resetTime, int itemLevel, float skillLevel)
    {
        statusEffect ??= ObjectDB.instance != null ? ObjectDB.instance.GetStatusEffect(name) : null;
        if (statusEffect == null) return null;
        StatusEffect existing = m_statusEffects.FirstOrDefault(se => se.name == name);
        if (existing != null)
        {
            if (resetTime) existing.ResetTime();
            return existing;
        }
        StatusEffect copy = statusEffect.Clone();
        m_statusEffects.Add(copy);
        copy.Setup(m_character);
        return copy;
    }

    public bool RemoveStatusEffect(string name, bool quiet = false) => m_statusEffects.RemoveAll(se => se.name == name) > 0;

    public bool HaveStatusEffect(string name) => m_statusEffects.Any(se => se.name == name);

    public bool HaveStatusEffect(int nameHash) => m_statusEffects.Any(se => se.name.GetStableHashCode() == nameHash);

    public void Update(float dt)
    {
        foreach (StatusEffect se in m_statusEffects.ToList())
        {
            se.UpdateStatusEffect(dt);
            if (se.IsDone()) m_statusEffects.Remove(se);
        }
    }

    public void ModifyEitrRegen(ref float eitrRegen)
    {
        foreach (StatusEffect se in m_statusEffects) se.ModifyEitrRegen(ref eitrRegen);
    }

    public void ModifyWalkVelocity(ref Vector3 vel)
    {
        foreach (StatusEffect se in m_statusEffects) se.ModifyWalkVelocity(ref vel);
    }

    public void ModifyFallDamage(float baseDamage, ref float damage)
    {
        foreach (StatusEffect se in m_statusEffects) se.ModifyFallDamage(baseDamage, ref damage);
    }

    public void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
    {
        foreach (StatusEffect se in m_statusEffects) se.ModifyDamageMods(ref modifiers);
    }
}

public class StatusEffect : ScriptableObject
{
    public string m_name = "";
    public string m_tooltip = "";
    public Sprite m_icon;
    public float m_ttl;
    public float m_time;
    public Character m_character;

    public StatusEffect Clone() => Instantiate(this);

    public void ResetTime() => m_time = 0f;

    public virtual void Setup(Character character) => m_character = character;

    public virtual void UpdateStatusEffect(float dt) => m_time += dt;

    public virtual bool IsDone() => m_ttl > 0f && m_time > m_ttl;

    public virtual void ModifyEitrRegen(ref float eitrRegen)
    {
    }

    public virtual void ModifyWalkVelocity(ref Vector3 vel)
    {
    }

    public virtual void ModifyFallDamage(float baseDamage, ref float damage)
    {
    }

    public virtual void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
    {
    }
}

public class SE_Stats : StatusEffect
{
    public List<HitData.DamageModPair> m_mods = new();
    public float m_healthOverTime;
    public float m_healthOverTimeDuration;
    public float m_healthOverTimeInterval;

    public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers) => modifiers.Apply(m_mods);
}

public class Skills : MonoBehaviour
{
    public enum SkillType
    {
        None,
        WoodCutting,
        Pickaxes,
        BloodMagic,
        ElementalMagic,
        Ride,
    }

    public class SkillDef
    {
        public SkillType m_skill;
        public Sprite m_icon;
    }

    public class Skill
    {
        public SkillDef m_info;
        public float m_level;
        public float m_accumulator;

        /// <summary>Experience needed for the next level: two points per level to reach.</summary>
        public float GetNextLevelRequirement() => (m_level + 1f) * 2f;

        public void Raise(float factor)
        {
            m_accumulator += factor;
            while (m_level < 100f && m_accumulator >= GetNextLevelRequirement())
            {
                m_accumulator -= GetNextLevelRequirement();
                m_level++;
            }
        }
    }

    public Player m_player;
    public readonly Dictionary<SkillType, Skill> m_skillData = new();

    private void Awake() => m_player = GetComponent<Player>();

    public Skill GetSkill(SkillType skillType)
    {
        if (!m_skillData.TryGetValue(skillType, out Skill skill))
            m_skillData[skillType] = skill = new Skill { m_info = new SkillDef { m_skill = skillType } };
        return skill;
    }

    public float GetSkillLevel(SkillType skillType) => GetSkill(skillType).m_level;

    public float GetSkillFactor(SkillType skillType) => Mathf.Clamp01(GetSkillLevel(skillType) / 100f);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RaiseSkill(SkillType skillType, float factor = 1f) => GetSkill(skillType).Raise(factor);
}
