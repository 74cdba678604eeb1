using MagicPlugin.Functions;
using MagicPlugin.Patches;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

/// <summary>Attacks, hits and damage with the plug-in's weapons.</summary>
[Collection("Game")]
public class CombatTests
{
    [Fact]
    public void StaffDamageScalesWithElementalMagicAndTheWeaponIsRemembered()
    {
        Player player = World.NewPlayer();
        player.m_skills.GetSkill(Skills.SkillType.ElementalMagic).m_level = 40f;
        ItemDrop.ItemData staff = World.Item("BMP_SurtlingStaff", "$bmp_surtlingstaff");
        World.Attack(player, staff);
        Assert.Equal(1.4f, staff.m_shared.m_attack.m_damageMultiplier, 3);
        Assert.Same(staff, AttackPatch.magicWeapon);
    }

    [Fact]
    public void HealingStaffRaisesBloodMagicOnlyWhenItCanHeal()
    {
        Player player = World.NewPlayer();
        ItemDrop.ItemData staff = World.Item("BMP_HealStaff", "$bmp_staffheal");
        staff.m_shared.m_attack.m_attackEitr = 20f;
        Skills.Skill bloodMagic = player.m_skills.GetSkill(Skills.SkillType.BloodMagic);
        player.m_eitr = 50f;

        World.Attack(player, staff);
        Assert.Equal(0f, bloodMagic.m_accumulator);

        player.SetHealth(50f);
        World.Attack(player, staff);
        Assert.Equal(1f, bloodMagic.m_accumulator);

        player.GetSEMan().AddStatusEffect(staff.m_shared.m_attackStatusEffect);
        World.Attack(player, staff);
        Assert.Equal(1f, bloodMagic.m_accumulator);
    }

    [Fact]
    public void EikthyrStaffHitGivesStunImmunityThatClearsImmobilized()
    {
        Player player = World.NewPlayer();
        World.Attack(player, World.Item("BMP_EikthyrsStaff", "$bmp_eikthyrsstaff"));
        Character troll = World.NewCreature("$enemy_troll", Character.Faction.ForestMonsters);
        troll.m_baseAI.m_alerted = true;

        Time.frameCount = 301;
        troll.RPC_Damage(0L, new HitData { m_attacker = player });
        Assert.False(troll.GetSEMan().HaveStatusEffect("stun_immunity"));

        Time.frameCount = 300;
        troll.RPC_Damage(0L, new HitData { m_attacker = player });
        Assert.Equal(12f, troll.GetSEMan().m_statusEffects.Find(se => se.name == "stun_immunity").m_ttl);

        troll.GetSEMan().AddStatusEffect("Immobilized");
        troll.FixedUpdate();
        Assert.False(troll.GetSEMan().HaveStatusEffect("Immobilized"));
    }

    [Fact]
    public void AreaHitsOfAPlayerWithoutPvPSpareTamedCreatures()
    {
        Player player = World.NewPlayer();
        World.Attack(player, World.Item("BMP_FrostArm", "$bmp_frostarm"));
        Character wolf = World.NewCreature("$enemy_wolf", Character.Faction.ForestMonsters);
        Character tamed = World.NewCreature("$enemy_wolf", Character.Faction.ForestMonsters);
        tamed.m_tamed = true;
        Aoe aoe = World.Spawn<Aoe>("aoe");
        aoe.m_owner = player;
        aoe.m_damage.m_frost = 10f;

        Assert.True(aoe.OnHit(wolf.gameObject.AddComponent<Collider>(), Vector3.zero));
        Assert.False(aoe.OnHit(tamed.gameObject.AddComponent<Collider>(), Vector3.zero));
        Assert.Equal((90f, 100f), (wolf.GetHealth(), tamed.GetHealth()));

        World.Attack(player, World.Item("BMP_VenomArm", "$bmp_staffshield"));
        Aoe shield = World.Spawn<Aoe>("shield");
        shield.m_owner = player;
        Assert.True(shield.OnHit(tamed.GetComponent<Collider>(), Vector3.zero));
    }

    [Fact]
    public void StaffQualitySetsTheToolTierOnTreesAndRocks()
    {
        Player player = World.NewPlayer();
        player.m_rightItem = World.Item("BMP_SurtlingStaff", "$bmp_surtlingstaff", quality: 3);
        Destructible tree = World.Spawn<Destructible>("Beech");
        tree.m_destructibleType = DestructibleType.Tree;
        tree.m_minToolTier = 3;
        tree.RPC_Damage(0L, new HitData { m_attacker = player, m_damage = { m_chop = 24f } });
        Assert.Equal(76f, tree.m_health);
        Assert.Equal(0.2f, player.m_skills.GetSkill(Skills.SkillType.WoodCutting).m_accumulator, 3);

        player.m_rightItem = World.Item("BMP_LightningStaff", "$bmp_lightningstaff", quality: 2);
        MineRock rock = World.Spawn<MineRock>("rock");
        rock.m_minToolTier = 2;
        rock.RPC_Hit(0L, new HitData { m_attacker = player, m_damage = { m_pickaxe = 13f } }, 0);
        MineRock5 ore = World.Spawn<MineRock5>("ore");
        ore.m_minToolTier = 2;
        ore.RPC_Damage(0L, new HitData { m_attacker = player, m_damage = { m_pickaxe = 13f } });
        ore.DamageArea(0, new HitData { m_attacker = player, m_damage = { m_pickaxe = 13f } });
        Assert.Equal((87f, 74f), (rock.m_health, ore.m_areaHealth[0]));
        Assert.Equal(0.6f, player.m_skills.GetSkill(Skills.SkillType.Pickaxes).m_accumulator, 3);
    }

    [Fact]
    public void LowQualityOtherWeaponsAndOtherOwnersLeaveTheHitAlone()
    {
        Player player = World.NewPlayer();
        player.m_rightItem = World.Item("BMP_EikthyrsStaff", "$bmp_eikthyrsstaff", quality: 2);
        MineRock rock = World.Spawn<MineRock>("rock");
        rock.m_minToolTier = 3;
        rock.RPC_Hit(0L, new HitData { m_attacker = player, m_damage = { m_pickaxe = 13f } }, 0);

        MineRock5 ore = World.Spawn<MineRock5>("ore");
        ore.m_minToolTier = 2;
        ore.m_nview.GetZDO().m_owner = 2L;
        ore.RPC_Damage(0L, new HitData { m_attacker = player, m_damage = { m_pickaxe = 13f } });

        player.m_rightItem = World.Item("BMP_FlameStaff", "$bmp_flamestaff", quality: 4);
        Destructible tree = World.Spawn<Destructible>("Oak");
        tree.m_destructibleType = DestructibleType.Tree;
        tree.m_minToolTier = 2;
        tree.RPC_Damage(0L, new HitData { m_attacker = player, m_damage = { m_chop = 24f } });

        Assert.Equal((100f, 100f, 100f), (rock.m_health, ore.m_areaHealth[0], tree.m_health));
        Assert.Equal(0f, player.m_skills.GetSkill(Skills.SkillType.Pickaxes).m_accumulator);
    }

    [Fact]
    public void HogwartsBeltMultipliesTheLocalPlayersElementalDamage()
    {
        Player player = World.NewPlayer();
        player.m_skills.GetSkill(Skills.SkillType.ElementalMagic).m_level = 50f;
        ItemDrop.ItemData wand = World.Item("BMP_PoisonWand", "$bmp_poisonwand");
        wand.m_shared.m_damages = new HitData.DamageTypes { m_fire = 100f, m_blunt = 10f };
        player.m_inventory.m_inventory.Add(wand);
        Assert.Equal(100f, wand.GetDamage(1, 0f).m_fire);

        player.EquipItem(World.Item("BMP_HogwartsBelt", "$bmp_hogwartsbelt", ItemDrop.ItemData.ItemType.Utility));
        HitData.DamageTypes damage = wand.GetDamage(1, 0f);
        Assert.Equal((250f, 10f), (damage.m_fire, damage.m_blunt));
    }
}
