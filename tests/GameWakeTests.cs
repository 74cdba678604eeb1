/*
 * Checks what the plug-in adds to game databases as they wake: cooldown status effects in
 * ObjectDB, food build pieces on the Feaster's piece table, and mixer groups on effect sounds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>What the plug-in adds when ObjectDB and AudioMan wake.</summary>
[Collection("Game")]
public class GameWakeTests
{
    /// <summary>
    /// Fourteen status effect names. The empty-ObjectDB test compares its effect count with this
    /// array's length, so the array must list every effect the plug-in registers there, and no
    /// others.
    /// </summary>
    private static readonly string[] Cooldowns =
    {
        "necktotem_cooldown", "wolftotem_cooldown", "crystaltotem_cooldown", "skulltotem_cooldown", "modersheritage_cooldown",
        "yagluthsheritage_cooldown", "asksvintotem_cooldown", "charredtotem_cooldown", "draketotem_cooldown", "seekertotem_cooldown",
        "valkyrietotem_cooldown", "bjorntotem_cooldown", "viletotem_cooldown", "stun_immunity",
    };

    [Fact]
    public void ObjectDBGetsCooldownEffectsAndTheFeasterGetsTheFoods()
    {
        Assert.All(Cooldowns, name => Assert.NotNull(ObjectDB.instance.GetStatusEffect(name)));
        PieceTable feaster = ObjectDB.instance.GetItemPrefab("Feaster").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
        // The sequences are compared in order, so the piece table must hold exactly these six
        // names in this order.
        Assert.Equal(new[] { "BMP_MountainSoup", "BMP_MountainStew", "BMP_MushroomJam", "BMP_MushroomPie", "BMP_MushroomPuff", "BMP_SautedMeatMushroom" },
            feaster.m_pieces.Select(p => p.name));
    }

    [Fact]
    public void AnObjectDBWithoutItemsStillGetsItsEffects()
    {
        ObjectDB main = ObjectDB.instance;
        try
        {
            // AddComponent wakes a new ObjectDB that has no items. The finally puts the shared
            // instance back for the other tests, in case this wake replaced it.
            ObjectDB empty = new GameObject("StartScene").AddComponent<ObjectDB>();
            Assert.Equal(Cooldowns.Length, empty.m_StatusEffects.Count);
        }
        finally
        {
            ObjectDB.instance = main;
        }
    }

    [Fact]
    public void EffectSoundsAreRoutedToTheirMixerGroups()
    {
        AudioSource shield = ZNetScene.instance.GetPrefab("BMP_Sfx_Metal_Shield_Blocked").GetComponent<AudioSource>();
        AudioSource lightning = ZNetScene.instance.GetPrefab("BMP_EikthyrsStaff_Lightning_AOE").GetComponent<AudioSource>();
        // Ordinary effect sounds go to the "SFX" group, while the area lightning goes to
        // "SFX_LARGE".
        Assert.Equal("SFX", shield.outputAudioMixerGroup.name);
        Assert.Equal("SFX_LARGE", lightning.outputAudioMixerGroup.name);
    }
}
