/*
 * Hands every mod prefab held in the static fields imported from PrefabSetup to the game's
 * ZNetScene through AddClonedObject, grouped as weapons, armour, food and attacks. Init reads the
 * scene through a property and returns before any call when ZNetSceneAwake reports false, so
 * nothing is registered until that check passes.
 */
using UnityEngine;
using static MagicPlugin.Utils.Helper;
using MagicPlugin.Utils;
using static MagicPlugin.PrefabSetup;

namespace MagicPlugin.Functions
{
    public static class RegisterPrefabsToZNetScene
    {
        /// <summary>
        /// This is not cached, so each use below reads whatever ZNetScene.instance holds at that
        /// moment.
        /// </summary>
        static ZNetScene _zNetScene { get { return ZNetScene.instance; } }
        public static void Init()
        {
            // This guard must come first because every later line goes through _zNetScene. When
            // the check fails, Init returns with no prefab added and gives no signal to its
            // caller.
            if (!ZNetSceneAwake())
                return;

            //Weapons
            _zNetScene.AddClonedObject(_surtlingStaff, true);
            // Every call passes true as the second argument, so all four groups are handled the
            // same way.
            _zNetScene.AddClonedObject(_eikthyrStaff, true);
            _zNetScene.AddClonedObject(_lightningStaff, true);
            _zNetScene.AddClonedObject(_healStaff, true);
            _zNetScene.AddClonedObject(_arcticStaff, true);
            _zNetScene.AddClonedObject(_poisonStaff, true);
            _zNetScene.AddClonedObject(_neckTotem, true);
            _zNetScene.AddClonedObject(_wolfTotem, true);
            _zNetScene.AddClonedObject(_crystalTotem, true);
            _zNetScene.AddClonedObject(_yagluthsInheritence, true);
            _zNetScene.AddClonedObject(_modersInheritance, true);
            
            //Armor
            _zNetScene.AddClonedObject(_polarwolfHood, true);
            _zNetScene.AddClonedObject(_polarwolfChest, true);
            _zNetScene.AddClonedObject(_polarwolfLegs, true);
            _zNetScene.AddClonedObject(_cultistCape, true);
            _zNetScene.AddClonedObject(_trollMagicHood, true);
            _zNetScene.AddClonedObject(_trollMagicCape, true);
            _zNetScene.AddClonedObject(_redWizardHelm, true);
            _zNetScene.AddClonedObject(_redWizardChest, true);
            _zNetScene.AddClonedObject(_redWizardLegs, true);
            _zNetScene.AddClonedObject(_redWizardCape, true);
            // The belts are registered in the same pass as the worn armour pieces.
            _zNetScene.AddClonedObject(_dvergrBelt, true);
            _zNetScene.AddClonedObject(_eitrBelt, true);
            _zNetScene.AddClonedObject(_elementalistBelt, true);
            _zNetScene.AddClonedObject(_hogwartsBelt, true);
            _zNetScene.AddClonedObject(_lightBelt, true);
            _zNetScene.AddClonedObject(_necromancerBelt, true);

            //Food
            _zNetScene.AddClonedObject(_mushroomJam, true);
            _zNetScene.AddClonedObject(_sautedMeatMushroom, true);
            _zNetScene.AddClonedObject(_mushroomPie, true);
            _zNetScene.AddClonedObject(_mountainSoup, true);
            _zNetScene.AddClonedObject(_mountainStew, true);

            //Attacks
            _zNetScene.AddClonedObject(_neckAttack, true);
            // Attack prefabs take the same call and argument as the items, so they are handled
            // identically.
            _zNetScene.AddClonedObject(_biteAttack, true);
            _zNetScene.AddClonedObject(_attackFireClaw, true);
            _zNetScene.AddClonedObject(_attackFireClawDouble, true);
            _zNetScene.AddClonedObject(_attackFlames, true);
            _zNetScene.AddClonedObject(_toxicSlimeAttackAOE, true);
            _zNetScene.AddClonedObject(_fierySlimeAttackAOE, true);
            _zNetScene.AddClonedObject(_icySlimeAttackAOE, true);
            _zNetScene.AddClonedObject(_lightningSlimeAttackAOE, true);
            // This is the last call. Init returns nothing, so a caller cannot tell whether
            // registration ran or was skipped by the guard.
            _zNetScene.AddClonedObject(_skullTotem, true);
        }


    }
}
