/*
 * Harmony postfix on Attack.Start that, for attacks started by a player, records the weapon in
 * magicWeapon and tunes the attack from the player's magic skills. Each staff and wand named in
 * the switch gets its attack damage multiplier rewritten from the ElementalMagic skill factor. The
 * healing staff instead grants BloodMagic experience when a heal would go through. Any other
 * weapon is only recorded. The multiplier is written to the weapon's shared item data, so it keeps
 * that value until the next attack with the weapon rewrites it.
 */
using HarmonyLib;
using MagicPlugin.Functions;
using static Skills;

namespace MagicPlugin.Patches
{
    [HarmonyPatch]
    public class AttackPatch
    {
        /// <summary>The weapon of the last attack a player started; AoePatch and CharacterPatch read it.</summary>
        public static ItemDrop.ItemData magicWeapon;

        [HarmonyPostfix]
        [HarmonyPatch(typeof(Attack), nameof(Attack.Start))]
        public static void AttackStart_Postfix(Attack __instance)
        {
            // Attacks by creatures and other non-player characters are ignored, so neither
            // magicWeapon nor any multiplier changes for them. The pattern match also provides the
            // player variable used for the skill reads below.
            if (__instance == null ||
                __instance.m_character is not Player player)
                return;

            magicWeapon = __instance.m_weapon;

            // Matches on the item's name token. Every elemental case uses the same formula, 1 +
            // skill factor: a factor of 0 gives 1x damage and a factor of 0.5 gives 1.5x.
            switch (__instance.m_weapon.m_shared.m_name)
            {
                case "$bmp_surtlingstaff":
                    float surtlingDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = surtlingDamageMultiOnPlayer;
                    break;

                case "$bmp_eikthyrsstaff":
                    float eikthyrDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = eikthyrDamageMultiOnPlayer;
                    break;

                case "$bmp_lightningstaff":
                    float lightningDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = lightningDamageMultiOnPlayer;
                    break;

                case "$bmp_arcticstaff":
                    float arcticDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = arcticDamageMultiOnPlayer;
                    break;

                case "$bmp_flamestaff":
                    float flameDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = flameDamageMultiOnPlayer;
                    break;

                case "$bmp_thunderstaff":
                    float thunderDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = thunderDamageMultiOnPlayer;
                    break;

                case "$bmp_poisonstaff":
                    float poisonDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = poisonDamageMultiOnPlayer;
                    break;

                case "$bmp_staffheal":
                    // Experience is granted only when a heal can happen: the player is below max
                    // health, has more eitr than the attack costs, and the healstaff_cooldown
                    // status effect (the HealGroup effect's name) is not already active. Casting
                    // at full health or during the cooldown gives no BloodMagic gain.
                    if (player.GetHealth() < player.GetMaxHealth() && player.GetEitr() > __instance.m_weapon.m_shared.m_attack.m_attackEitr && !player.GetSEMan().HaveStatusEffect("healstaff_cooldown".GetStableHashCode()))
                        player.RaiseSkill(SkillType.BloodMagic, 1);
                    break;

                case "$bmp_flamewand":
                    float wandDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = wandDamageMultiOnPlayer;
                    break;

                case "$bmp_icewand":
                    float iceDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = iceDamageMultiOnPlayer;
                    break;

                case "$bmp_lightningwand":
                    float lwandDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = lwandDamageMultiOnPlayer;
                    break;

                case "$bmp_poisonwand":
                    float pwandDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = pwandDamageMultiOnPlayer;
                    break;

                case "$bmp_beginnerstaff":
                    float bstaffDamageMultiOnPlayer = 1f + (1f * player.GetSkillFactor(SkillType.ElementalMagic));
                    __instance.m_weapon.m_shared.m_attack.m_damageMultiplier = bstaffDamageMultiOnPlayer;
                    break;
            }
        }
    }
}
