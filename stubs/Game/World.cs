/*
 * Stand-in for the game's world objects and managers the plug-in patches or reads: trees and rocks
 * (a hit below the object's minimum tool tier does no damage), area hits, the environment, audio,
 * equipment visuals, messages, input buttons and the start menu's connection panel. Input buttons
 * and the environment's cold and freezing are set from outside (host or test).
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Audio;

public enum DestructibleType
{
    None,
    Default,
    Tree,
}

public class Destructible : MonoBehaviour, IDestructible
{
    public DestructibleType m_destructibleType = DestructibleType.Default;
    public HitData.DamageModifiers m_damages;
    public ZNetView m_nview;
    public int m_minToolTier;
    public float m_health = 100f;

    private void Awake() => m_nview = GetComponent<ZNetView>();

    public void Damage(HitData hit) => RPC_Damage(0L, hit);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Damage(long sender, HitData hit)
    {
        if (hit.m_toolTier < m_minToolTier) return;
        m_health -= hit.m_damage.GetTotalDamage();
    }
}

public class MineRock : MonoBehaviour
{
    public int m_minToolTier;
    public ZNetView m_nview;
    public float m_health = 100f;

    private void Awake() => m_nview = GetComponent<ZNetView>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Hit(long sender, HitData hit, int hitAreaIndex)
    {
        if (hit.m_toolTier < m_minToolTier) return;
        m_health -= hit.m_damage.GetTotalDamage();
    }
}

/// <summary>A rock of several areas; a direct hit and an area hit each damage one area.</summary>
public class MineRock5 : MonoBehaviour
{
    public int m_minToolTier;
    public ZNetView m_nview;
    public float[] m_areaHealth = { 100f };

    private void Awake() => m_nview = GetComponent<ZNetView>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_Damage(long sender, HitData hit) => HitArea(0, hit);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool DamageArea(int hitAreaIndex, HitData hit) => HitArea(hitAreaIndex, hit);

    private bool HitArea(int hitAreaIndex, HitData hit)
    {
        if (hit.m_toolTier < m_minToolTier) return false;
        m_areaHealth[hitAreaIndex] -= hit.m_damage.GetTotalDamage();
        return true;
    }
}

/// <summary>An area of effect: OnHit hits the object a collider belongs to with the area's damage and notes it in the hit list.</summary>
public class Aoe : MonoBehaviour
{
    public List<GameObject> m_hitList = new();
    public ZNetView m_nview;
    public Character m_owner;
    public bool m_hitCharacters = true;
    public float m_radius = 4f;
    public HitData.DamageTypes m_damage;

    private void Awake() => m_nview = GetComponent<ZNetView>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool OnHit(Collider collider, Vector3 hitPoint)
    {
        GameObject target = Projectile.FindHitObject(collider);
        if (!m_hitList.Contains(target)) m_hitList.Add(target);
        IDestructible destructible = target.GetComponent<IDestructible>();
        if (destructible == null) return false;
        destructible.Damage(new HitData { m_damage = m_damage, m_attacker = m_owner });
        return true;
    }
}

public class Projectile : MonoBehaviour
{
    /// <summary>The networked object a collider belongs to: the nearest one up the hierarchy with a ZNetView.</summary>
    public static GameObject FindHitObject(Collider collider)
    {
        for (Transform t = collider.transform; t != null; t = t.parent)
            if (t.gameObject.GetComponent<ZNetView>() != null)
                return t.gameObject;
        return collider.gameObject;
    }
}

public class EnvMan : MonoBehaviour
{
    public static EnvMan instance;

    public bool m_isCold;
    public bool m_isFreezing;
    public bool m_isWet;

    private void Awake() => instance = this;

    public bool IsCold() => m_isCold;

    public bool IsFreezing() => m_isFreezing;

    public bool IsWet() => m_isWet;
}

public class AudioMan : MonoBehaviour
{
    public static AudioMan instance;

    public AudioMixer m_masterMixer = new("Master", "SFX", "SFX_LARGE", "GUI", "Music");

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        instance = this;
    }
}

/// <summary>Worn items' visuals: attached items become child objects named after their prefab.</summary>
public class VisEquipment : MonoBehaviour
{
    public ZNetView m_nview;
    public int m_rightItemHash;
    public int m_rightHandEquippedHash;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake()
    {
        m_nview = GetComponent<ZNetView>();
    }

    public void SetRightItem(int hash, int variant) => m_rightItemHash = hash;

    public void SetRightHandEquipped(int hash, int variant) => m_rightHandEquippedHash = hash;

    public List<GameObject> AttachArmor(int itemHash, int variant, int layer)
    {
        GameObject prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(itemHash) : null;
        if (prefab == null) return new List<GameObject>();
        GameObject attached = new(prefab.name);
        attached.transform.SetParent(transform, false);
        return new List<GameObject> { attached };
    }

    public void UpdateLodgroup()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateEquipmentVisuals()
    {
    }
}

public class MessageHud : MonoBehaviour
{
    public enum MessageType
    {
        TopLeft = 1,
        Center = 2,
    }

    public static MessageHud instance;

    public readonly List<string> m_messages = new();

    private void Awake() => instance = this;

    public void ShowMessage(MessageType type, string text, int amount = 0, Sprite icon = null)
    {
        m_messages.Add(text);
        Debug.Log($"Message ({type}): {text}");
    }
}

public static class ZInput
{
    private static readonly HashSet<string> s_buttons = new();

    public static void SetButton(string name, bool down)
    {
        if (down) s_buttons.Add(name);
        else s_buttons.Remove(name);
    }

    public static bool GetButton(string name) => s_buttons.Contains(name);
}

public class FejdStartup : MonoBehaviour
{
    public GameObject m_connectionFailedPanel;
    public UnityEngine.UI.Text m_connectionFailedError;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowConnectError(ZNet.ConnectionStatus status)
    {
        m_connectionFailedPanel.SetActive(true);
        m_connectionFailedError.text = status.ToString();
    }
}
