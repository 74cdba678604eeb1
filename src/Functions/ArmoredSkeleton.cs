/*
 * Gives a humanoid carrying this component a random armor set and two-handed weapon when it wakes.
 * Awake caches the sibling Humanoid and VisEquipment, shifts the shared Helper.seed by spawn
 * position, then fills the Humanoid's random item set and weapon from the name arrays and pushes
 * the weapon to the visible right hand.
 */
using UnityEngine;

namespace MagicPlugin.Functions;

public class ArmoredSkeleton : MonoBehaviour
{
    private VisEquipment m_visEquipment = null!;
    private Humanoid m_humanoid = null!;

    /// <summary>
    /// Candidate prefab names, one picked per slot; every entry must be known to ObjectDB. Being
    /// public, Unity serializes them, so a prefab can override these defaults.
    /// </summary>
    public string[] m_weapons2h = new string[] { "THSwordKrom", "Battleaxe", "BattleaxeCrystal", "AtgeirBlackmetal",
        "AtgeirHimminAfl", "AtgeirIron", "SledgeDemolisher", "SledgeIron" };
    public string[] m_helmet = new string[] { "HelmetIron", "HelmetDrake", "HelmetPadded", "HelmetCarapace" };
    public string[] m_chest = new string[] { "ArmorIronChest", "ArmorWolfChest", "ArmorPaddedCuirass", "ArmorCarapaceChest" };
    public string[] m_legs = new string[] { "ArmorIronLegs", "ArmorWolfLegs", "ArmorPaddedGreaves", "ArmorCarapaceLegs" };
    public string[] m_cape = new string[] { "CapeWolf", "CapeFeather", "CapeLox" };

    private void Awake()
    {
        m_visEquipment = GetComponent<VisEquipment>();
        m_humanoid = GetComponent<Humanoid>();
        // Position x=10.2, y=31.5 adds (41.7 * 1000) = 41700 to Helper.seed; the cast truncates
        // toward zero, and the shift happens before both setup calls.
        Helper.seed += (int)((gameObject.transform.position.x + gameObject.transform.position.y) * 1000f);
        SetupRandomEquipment();
        SetupRandomWeapons();
    }

    private void SetupRandomEquipment()
    {
        // Replaces any sets the prefab carried with exactly one set: one helmet, chest, legs and
        // cape.
        m_humanoid.m_randomSets = new[]
        {
            new Humanoid.ItemSet
            {
                m_items = new[]
                {
                    ObjectDB.instance.GetItemPrefab(m_helmet.GetRandomElement())!,
                    ObjectDB.instance.GetItemPrefab(m_chest.GetRandomElement())!,
                    ObjectDB.instance.GetItemPrefab(m_legs.GetRandomElement())!,
                    ObjectDB.instance.GetItemPrefab(m_cape.GetRandomElement())!
                }
            }
        };
    }

    private void SetupRandomWeapons()
    {
        // This one prefab feeds both m_randomWeapon and the visual hash below, so the equipped
        // weapon matches its model.
        GameObject weapon = ObjectDB.instance.GetItemPrefab(m_weapons2h.GetRandomElement())!;
        m_humanoid.m_randomWeapon = new[]
        {
            weapon
        };
        // Sets the visible right-hand model of that same weapon directly by the stable name hash
        // used for networked visuals, with variant 1.
        m_visEquipment.SetRightItem(weapon.name.GetStableHashCode(), 1);
        m_visEquipment.SetRightHandEquipped(weapon.name.GetStableHashCode(), 1);
    }
}
