/*
 * Builds crafting recipes for the mod's staves, totems, armour pieces, capes, belts and foods, and
 * hands each one to Helper.AddRecipe for the game's ObjectDB. Init is the single entry point: it
 * returns without doing anything unless Helper reports both ObjectDB and ZNetScene as awake, then
 * calls one private builder per item in a fixed order. Every builder follows the same path: create
 * a Recipe, point it at a prefab from PrefabSetup, copy its enabled flag from ConfigSetup, look up
 * its crafting and repair stations by prefab name through ZNetScene, turn each configured material
 * string into a Piece.Requirement resolved through ObjectDB, and register it. Both game singletons
 * are read through properties on every access rather than cached, and no builder catches
 * exceptions, so a malformed material entry stops Init and every builder after it.
 */
using System;
using System.Linq;
using MagicPlugin.Config;
using MagicPlugin.Prefabs;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions;

/// <summary>
/// Declared abstract and made only of static members, so it is never instantiated; it only holds
/// Init and the private per-item builders that Init calls.
/// </summary>
public abstract class RegisterRecipesToObjectDB
{
    //Retreive the instance of ZNetScene
    private static ZNetScene _zNetScene => ZNetScene.instance;
    /// <summary>
    /// Like _zNetScene on the line above, this property reads the singleton again on every access
    /// instead of storing it, so each builder works with whichever ObjectDB instance is current at
    /// the moment Init runs.
    /// </summary>
    private static ObjectDB _objectDB => ObjectDB.instance;

    
    /// <summary>
    /// Runs every builder in the order listed below, each of them calling GetComponent on a
    /// PrefabSetup field and reading a ConfigSetup entry without any checks, so both must be ready
    /// before this is called. Nothing here catches exceptions, so the first builder that throws
    /// ends Init and every builder listed after it never runs.
    /// </summary>
    public static void Init()
    { 
        // Ensure that the current ObjectDB has been loaded by Awake.
        if (!Helper.ObjectDBAwake())
        {
            // Returning here leaves every recipe unregistered, and this method keeps no record of
            // the skipped attempt, so Init has to be called again once ObjectDB is ready.
            return;
        }
        
        // Ensure that the current ZNetScene has been loaded by Awake
        if (!Helper.ZNetSceneAwake())
        {
            // This second guard matters because each builder looks up its crafting and repair
            // stations through _zNetScene, while ingredient items are looked up through _objectDB;
            // both have to be available before any recipe can be built.
            return;
        }

        //First the recipes that I made manually per item
        //Surtling Staff
        SurtlingStaff();
        //Eikthyr Staff
        EikthyrStaff();
        //Lightning Staff
        LightningStaff();
        //Healing Staff
        HealingStaff();
        //Arctic Staff
        ArcticStaff();
        //Poison Staff
        PoisonStaff();
        //Neck Totem
        NeckTotem();
        //Wolf Totem
        WolfTotem();
        //Crystal Totem
        CrystalTotem();
        //Yagluth's Heritage
        YagluthsHeritage();
        //Moder's Heritage
        ModersHeritage();
        //Polar Wolf Hood
        PolarWolfHood();
        //Polar Wolf Chest
        PolarWolfChest();
        //Polar Wolf Legs
        PolarWolfLegs();
        //Cultist Cape
        CultistCape();
        //Troll Magic Hood
        TrollMagicHood();
        //Troll Magic Cape
        TrollMagicCape();
        //Red Wizard Helm
        RedWizardHelm();
        //Red Wizard Chest
        RedWizardChest();
        //Red Wizard Legs
        RedWizardLegs();
        //Red Wizard Cape
        RedWizardCape();
        //Dvergr Belt
        DvergrBelt();
        //Elementalist Belt
        ElementalistBelt();
        //Eitr Belt
        EitrBelt();
        //Hogwarts Belt
        HogwartsBelt();
        //Light Belt
        LightBelt();
        //Necromancer Belt
        NecromancerBelt();
        //Mushroom Jam
        MushroomJam();
        //SautedMeatMushroom
        SautedMeatMushroom();
        //MushroomPie
        MushroomPie();
        //MountainSoup
        MountainSoup();
        //MountainStew
        MountainStew();
        //Skull Totem
        SkullTotem();

    }

    /*
     * Below this is the individual recipes 
     */
        //Surtling Staff-----------------------------------------------------------
    private static void SurtlingStaff()
    {
        // A new Recipe is created on every call, so running Init twice builds a second object for
        // the same item. Whether that duplicate reaches ObjectDB depends only on the check inside
        // Helper.AddRecipe, which gets true as its last argument at the end of this method.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // This string identifies the recipe among ObjectDB's recipes. Every builder here uses the
        // Recipe_ prefix plus the item name, so a new builder should pick a name no other builder
        // uses.
        recipe.name = "Recipe_SurtlingStaff"; //Naming the recipe in ObjectDB
        // GetComponent is called directly on the PrefabSetup field, so that prefab must already
        // exist and carry an ItemDrop when Init runs; the ItemDrop found here is what a finished
        // craft produces.
        recipe.m_item = PrefabSetup._surtlingStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        // Every builder in this class sets 1 here and 1 for the quality multiplier below, so none
        // of them changes how many items a single craft yields.
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // The flag is copied from the config entry when the recipe is built, and this class never
        // reads it again, so changing the entry later does not reach this recipe object by itself.
        // A recipe built with false is still registered below.
        recipe.m_enabled = ConfigSetup._surtlingStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // The crafting station is found by its prefab name 'forge' through ZNetScene, and that
        // prefab must carry a CraftingStation. The repair line that follows repeats the lookup
        // with the same name.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // Repair points at the same forge, so this staff is made and repaired at one station. The
        // belts and foods further down set this field to null instead.
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        // Every recipe in this class uses 1, the lowest value, so none of them waits on a station
        // upgrade; raising it here affects only this staff.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        // With false, every Requirement in m_resources is needed together, and each entry below
        // keeps m_extraAmountOnlyOneIngredient at 0 to match.
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._surtlingStaffMat1.Value.Split(new[] { ':', ' ' });
        // Each material string is cut on both ':' and ' ', so 'Wood:10:5' and 'Wood 10 5' give the
        // same three parts: prefab name, base amount and amount per level. The two separators are
        // interchangeable but never merged, so 'Wood: 10:5' yields ['Wood', '', '10', '5'] and
        // int.Parse on the empty second part throws FormatException.
        var _mat2 = ConfigSetup._surtlingStaffMat2.Value.Split(new[] { ':', ' ' });
        // A trailing separator does no harm: 'Wood:10:5 ' splits into four parts, and the empty
        // fourth is never read because only indexes 0 to 2 are used.
        var _mat3 = ConfigSetup._surtlingStaffMat3.Value.Split(new[] { ':', ' ' });
        // An entry with only two parts, such as 'Wood:10', makes the [2] index below throw
        // IndexOutOfRangeException, so staff entries need all three fields. The food builders
        // later in this class read only two.
        var _mat4 = ConfigSetup._surtlingStaffMat4.Value.Split(new[] { ':', ' ' });
        
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Requirements are built in Mat1 to Mat4 order, and within each one the ObjectDB
                // lookup by [0] runs before the two int.Parse calls. With 'Wood:10:5' this entry
                // asks for 10 at the base level and stores 5 as its per-level amount; m_recover is
                // true on every entry.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Registration is the last step, so the recipe reaches ObjectDB only after every
        // requirement has been resolved and parsed. An exception anywhere above leaves this staff
        // unregistered and ends Init, so EikthyrStaff and every builder after it never run.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Surtling Staff-------------------------------------------------------


    //Eikthyr Staff-----------------------------------------------------------
    private static void EikthyrStaff()
    {
        // Built the same way as the Surtling staff. Only the prefab, the _eikthyrStaff config
        // entries and the station change, and the station here is the workbench rather than the
        // forge.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_EikthyrStaff"; //Naming the recipe in ObjectDB
        // The ItemDrop on PrefabSetup._eikthyrStaff becomes the output, so that field has to be
        // filled before Init runs, just as for every other builder.
        recipe.m_item = PrefabSetup._eikthyrStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // A recipe whose flag is false is still built and passed to Helper.AddRecipe; the flag is
        // stored inside the recipe instead of causing registration to be skipped.
        recipe.m_enabled = ConfigSetup._eikthyrStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // 'piece_workbench' is looked up through ZNetScene for both crafting and repair. Only this
        // staff and NeckTotem use the workbench in this class.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("piece_workbench")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._eikthyrStaffMat1.Value.Split(new[] { ':', ' ' });
        // Nothing here checks that the four entries name different items. Two entries with the
        // same prefab name become two separate requirements for that item, each with its own
        // amounts.
        var _mat2 = ConfigSetup._eikthyrStaffMat2.Value.Split(new[] { ':', ' ' });
        var _mat3 = ConfigSetup._eikthyrStaffMat3.Value.Split(new[] { ':', ' ' });
        var _mat4 = ConfigSetup._eikthyrStaffMat4.Value.Split(new[] { ':', ' ' });
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // The name in [0] goes to GetItemPrefab exactly as it came out of Split, with no
                // other change, so each configured name must match an item prefab name that
                // ObjectDB holds when Init runs; a name it lacks leaves m_resItem null.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // If this builder throws, Init stops before LightningStaff, but the Surtling recipe
        // registered earlier in Init stays in ObjectDB.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Eikthyr Staff-------------------------------------------------------


    //Lightning Staff-----------------------------------------------------------
    private static void LightningStaff()
    {
        // Third in Init's order. A malformed entry in either staff builder above means this one is
        // never reached, whatever its own config holds.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_LightningStaff"; //Naming the recipe in ObjectDB
        // PrefabSetup._lightningStaff supplies the output. As in every builder, there is no null
        // check, so an unset field throws here and halts the builders that follow.
        recipe.m_item = PrefabSetup._lightningStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Reads _lightningStaffEnable once; the material entries below are still split, parsed and
        // looked up even when this flag is false.
        recipe.m_enabled = ConfigSetup._lightningStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Workbench for both crafting and repair, as in EikthyrStaff. The string is the station's
        // prefab name in ZNetScene, not its in-game display name.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("piece_workbench")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._lightningStaffMat1.Value.Split(new[] { ':', ' '});
        // int.Parse accepts a leading sign, so '-2' passes through as a negative amount; nothing
        // in this builder checks that amounts are positive or within any range.
        var _mat2 = ConfigSetup._lightningStaffMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._lightningStaffMat3.Value.Split(new[] { ':', ' '});
        // A value outside the int range, such as '3000000000', makes int.Parse throw
        // OverflowException instead of being clamped, and Init stops here.
        var _mat4 = ConfigSetup._lightningStaffMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Each new () in this array is a Piece.Requirement, and the array length is fixed
                // at four. Adding an ingredient takes a new config entry, a new Split line and a
                // new element, since nothing here loops over entries.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Once this returns, the Lightning recipe has already been handed to ObjectDB, so a
        // failure in HealingStaff or any later builder does not undo it.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Lightning Staff-------------------------------------------------------


    //Healing Staff-----------------------------------------------------------
    private static void HealingStaff()
    {
        // The recipe name reads Healing, while the prefab and config fields use _healStaff, so a
        // search for one spelling will not find the other.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_HealingStaff"; //Naming the recipe in ObjectDB
        // PrefabSetup._healStaff supplies the ItemDrop that this recipe produces.
        recipe.m_item = PrefabSetup._healStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // The enable flag and the four material entries are separate config values, so turning the
        // recipe off does not stop its materials from being parsed and resolved below.
        recipe.m_enabled = ConfigSetup._healStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Back to the forge for both crafting and repair, as with SurtlingStaff.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._healStaffMat1.Value.Split(new[] { ':', ' '});
        // Parsing is strict: '10' parses, but '10.5' or '1,000' throws FormatException, because
        // int.Parse with its default style accepts only a whole number with an optional sign and
        // surrounding whitespace.
        var _mat2 = ConfigSetup._healStaffMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._healStaffMat3.Value.Split(new[] { ':', ' '});
        // Only the fourth entry's own text decides its fields; a mistake in Mat4 does not affect
        // how Mat1 to Mat3 are split.
        var _mat4 = ConfigSetup._healStaffMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Mat1 becomes element 0 of m_resources. The order of the array follows the config
                // numbering and is never sorted by item.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Init calls ArcticStaff next; everything registered so far stays registered if that
        // builder throws.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Healing Staff-------------------------------------------------------


    //Arctic Staff-----------------------------------------------------------
    private static void ArcticStaff()
    {
        // A forge staff built on the same pattern; only the _arcticStaff prefab and config entries
        // differ from the Healing staff above.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_ArcticStaff"; //Naming the recipe in ObjectDB
        // PrefabSetup._arcticStaff must carry an ItemDrop, or GetComponent returns none and the
        // recipe gets no output item.
        recipe.m_item = PrefabSetup._arcticStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Copied once from _arcticStaffEnable, so the value at Init time is the one the registered
        // recipe keeps.
        recipe.m_enabled = ConfigSetup._arcticStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // The forge is looked up once here and again for repair; both calls use the same name and
        // give the CraftingStation from the same prefab.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._arcticStaffMat1.Value.Split(new[] { ':', ' '});
        // Item names cannot hold spaces, because ' ' is a separator: 'Two Words:2:1' puts 'Two' in
        // [0] and 'Words' in [1], and int.Parse('Words') throws FormatException.
        var _mat2 = ConfigSetup._arcticStaffMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._arcticStaffMat3.Value.Split(new[] { ':', ' '});
        // The same three-field rule applies to Mat4, so it also needs a per-level amount even if
        // that amount is 0.
        var _mat4 = ConfigSetup._arcticStaffMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // A [2] of 0 is accepted and stored as m_amountPerLevel 0, the value the food
                // builders below set directly without reading [2].
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Init moves on to PoisonStaff, the last of the staves.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Arctic Staff-------------------------------------------------------

    
    //Poison Staff-----------------------------------------------------------
    private static void PoisonStaff()
    {
        // Last of the six staves, again crafted and repaired at the forge.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_PoisonStaff"; //Naming the recipe in ObjectDB
        // PrefabSetup._poisonStaff provides the output ItemDrop.
        recipe.m_item = PrefabSetup._poisonStaff.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Taken from _poisonStaffEnable; a disabled Poison staff recipe is still created and
        // registered.
        recipe.m_enabled = ConfigSetup._poisonStaffEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting, repeated for repair on the next statement.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._poisonStaffMat1.Value.Split(new[] { ':', ' '});
        // Listing the same materials under different Mat numbers only changes their position in
        // m_resources; the set of items needed stays the same.
        var _mat2 = ConfigSetup._poisonStaffMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._poisonStaffMat3.Value.Split(new[] { ':', ' '});
        // Mat4 is split here but only read inside the fourth array element, after the first three
        // requirements have been built.
        var _mat4 = ConfigSetup._poisonStaffMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // If the ObjectDB lookup in this element fails to give an ItemDrop, the
                // requirement is still built with whatever GetComponent returned; no check stops
                // it here.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // After the staves, Init goes on to the totems, starting with NeckTotem.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Poison Staff-------------------------------------------------------


//Neck Totem-----------------------------------------------------------
     private static void NeckTotem()
     {
            // First of the totem builders; it repeats the staff pattern with the _neckTotem prefab
            // and config entries.
            Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
            recipe.name = "Recipe_NeckTotem"; //Naming the recipe in ObjectDB
            // PrefabSetup._neckTotem supplies the item that this recipe produces.
            recipe.m_item = PrefabSetup._neckTotem.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
            recipe.m_amount = 1; //How many the player will create when done at a workbench
            // The enable flag comes from _neckTotemEnable and is read once, when this recipe is
            // built.
            recipe.m_enabled = ConfigSetup._neckTotemEnable.Value; //Will be enabled when 'true'
            recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
            // Like EikthyrStaff, this totem uses 'piece_workbench' for both crafting and repair,
            // while the other totems use the forge or, for SkullTotem, the mage table.
            recipe.m_craftingStation =
                _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>(); //Crafting station to create the recipe
            recipe.m_repairStation = _zNetScene.GetPrefab("piece_workbench")
                .GetComponent<CraftingStation>(); //Station the player will use to repair the item
            // Level 1 again, so any workbench that ZNetScene's prefab describes meets the
            // requirement.
            recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
            recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
            //Parsing of the materials requirements for the Recipe
            var _mat1 = ConfigSetup._neckTotemMat1.Value.Split(new[] { ':', ' '});
            // The totem entries follow the three-field format of the staves; a two-field entry
            // such as 'Wood:3' throws IndexOutOfRangeException at the [2] index below.
            var _mat2 = ConfigSetup._neckTotemMat2.Value.Split(new[] { ':', ' '});
            var _mat3 = ConfigSetup._neckTotemMat3.Value.Split(new[] { ':', ' '});
            // The four Split calls for this totem run before any requirement is built, but they
            // cannot fail on well-formed text; problems only surface when the parts are indexed
            // and parsed.
            var _mat4 = ConfigSetup._neckTotemMat4.Value.Split(new[] { ':', ' '});
            /*
             * Changing the m_ressources to the c2 requierments line
             * Sets up the needed requirements for the recipe 
            */
            recipe.m_resources = new Piece.Requirement[]
            {
                new ()
                {
                    // Each totem requirement takes [1] as its base amount and [2] as its per-level
                    // amount, so 'Wood:4:2' gives 4 and 2.
                    m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                    m_amount = int.Parse(_mat1[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = int.Parse(_mat1[2]),
                    m_recover = true
                },
                new ()
                {
                    m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                    m_amount = int.Parse(_mat2[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = int.Parse(_mat2[2]),
                    m_recover = true
                },
                new ()
                {
                    m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                    m_amount = int.Parse(_mat3[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = int.Parse(_mat3[2]),
                    m_recover = true
                },
                new ()
                {
                    m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                    m_amount = int.Parse(_mat4[1]),
                    m_extraAmountOnlyOneIngredient = 0,
                    m_amountPerLevel = int.Parse(_mat4[2]),
                    m_recover = true
                }

            };
            // NeckTotem is registered before WolfTotem runs; a failure in WolfTotem leaves it in
            // place.
            Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
        }
//End Neck Totem-------------------------------------------------------
//Wolf Totem-----------------------------------------------------------
private static void WolfTotem()
{
    // Wolf totem recipe, built at the forge on the same pattern as the staves.
    Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
    recipe.name = "Recipe_WolfTotem"; //Naming the recipe in ObjectDB
    // PrefabSetup._wolfTotem supplies the output ItemDrop; it must be set before Init runs.
    recipe.m_item = PrefabSetup._wolfTotem.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
    recipe.m_amount = 1; //How many the player will create when done at a workbench
    // _wolfTotemEnable decides the flag stored on the recipe; the recipe is registered either way.
    recipe.m_enabled = ConfigSetup._wolfTotemEnable.Value; //Will be enabled when 'true'
    recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
    // Crafted at the forge, unlike NeckTotem, and repaired there too according to the next
    // statement.
    recipe.m_craftingStation =
        _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
    recipe.m_repairStation = _zNetScene.GetPrefab("forge")
        .GetComponent<CraftingStation>(); //Station the player will use to repair the item
    recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
    recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
    //Parsing of the materials requirements for the Recipe
    var _mat1 = ConfigSetup._wolfTotemMat1.Value.Split(new[] { ':', ' '});
    // Each config value goes through the same two-separator Split; 'Wood::4:2' yields an empty
    // [1], and int.Parse throws FormatException on it.
    var _mat2 = ConfigSetup._wolfTotemMat2.Value.Split(new[] { ':', ' '});
    var _mat3 = ConfigSetup._wolfTotemMat3.Value.Split(new[] { ':', ' '});
    // Mat4 of the wolf totem is read even when the recipe is disabled, so a broken entry can stop
    // Init regardless of the flag.
    var _mat4 = ConfigSetup._wolfTotemMat4.Value.Split(new[] { ':', ' '});
    /*
     * Changing the m_ressources to the c2 requierments line
     * Sets up the needed requirements for the recipe 
    */
    recipe.m_resources = new Piece.Requirement[]
    {
        new ()
        {
            // The name in [0] is looked up first, then [1] and [2] are parsed; if the lookup
            // throws, neither parse runs.
            m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat1[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat1[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat2[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat2[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat3[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat3[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat4[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat4[2]),
            m_recover = true
        }

    };
    // Init continues with CrystalTotem after this registration.
    Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
}
//End Wolf Totem-------------------------------------------------------

//Crystal Totem-----------------------------------------------------------
private static void CrystalTotem()
{
    // Crystal totem recipe, a forge item with the usual four configured materials.
    Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
    recipe.name = "Recipe_CrystalTotem"; //Naming the recipe in ObjectDB
    // PrefabSetup._crystalTotem supplies the output ItemDrop.
    recipe.m_item = PrefabSetup._crystalTotem.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
    recipe.m_amount = 1; //How many the player will create when done at a workbench
    // Copied from _crystalTotemEnable; later changes to that entry do not reach this recipe
    // through this class.
    recipe.m_enabled = ConfigSetup._crystalTotemEnable.Value; //Will be enabled when 'true'
    recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
    // Forge for crafting; the repair station on the next statement uses the same prefab name.
    recipe.m_craftingStation =
        _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
    recipe.m_repairStation = _zNetScene.GetPrefab("forge")
        .GetComponent<CraftingStation>(); //Station the player will use to repair the item
    recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
    recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
    //Parsing of the materials requirements for the Recipe
    var _mat1 = ConfigSetup._crystalTotemMat1.Value.Split(new[] { ':', ' '});
    // The crystal totem's entries need all three fields; amounts are whole numbers only.
    var _mat2 = ConfigSetup._crystalTotemMat2.Value.Split(new[] { ':', ' '});
    var _mat3 = ConfigSetup._crystalTotemMat3.Value.Split(new[] { ':', ' '});
    // Mat4 keeps its place as the last requirement in the array.
    var _mat4 = ConfigSetup._crystalTotemMat4.Value.Split(new[] { ':', ' '});
    /*
     * Changing the m_ressources to the c2 requierments line
     * Sets up the needed requirements for the recipe 
    */
    recipe.m_resources = new Piece.Requirement[]
    {
        new ()
        {
            // With 'Wood:6:3' this element asks for 6 at the base level and stores 3 per level;
            // m_recover stays true.
            m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat1[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat1[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat2[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat2[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat3[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat3[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat4[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat4[2]),
            m_recover = true
        }

    };
    // After this, Init moves from totems to the two heritage items, YagluthsHeritage and then
    // ModersHeritage.
    Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
}
//End Crystal Totem-------------------------------------------------------
//Yagluth's Heritage-----------------------------------------------------------
    private static void YagluthsHeritage()
    {
        // The recipe name reads YagluthsHeritage, while the prefab field is _yagluthsInheritence
        // and the config fields are _yagluths..., so the three spellings have to be searched for
        // separately.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_YagluthsHeritage"; //Naming the recipe in ObjectDB
        // The output ItemDrop comes from PrefabSetup._yagluthsInheritence.
        recipe.m_item = PrefabSetup._yagluthsInheritence.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // The enable flag lives in _yagluthsEnable, without the word Heritage, unlike the recipe
        // name.
        recipe.m_enabled = ConfigSetup._yagluthsEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Made at the forge and repaired there as well, like most of the items in this class.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._yagluthsMat1.Value.Split(new[] { ':', ' '});
        // The four entries come from _yagluthsMat1 to _yagluthsMat4 and follow the same name,
        // amount and per-level format.
        var _mat2 = ConfigSetup._yagluthsMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._yagluthsMat3.Value.Split(new[] { ':', ' '});
        // Mat4 here is read whatever the enable flag says, as in every builder.
        var _mat4 = ConfigSetup._yagluthsMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // The order of evaluation inside the initializer is lookup, then amount, then
                // per-level amount, so a bad name and a bad number in one entry report the name
                // problem first.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // ModersHeritage runs next; the Yagluth recipe stays registered if it fails.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Yagluth's Heritage-------------------------------------------------------

//Moder's Heritage-----------------------------------------------------------
    private static void ModersHeritage()
    {
        // Moder's heritage takes five materials, one more than the staves, so its requirement
        // array has five elements.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_ModersHeritage"; //Naming the recipe in ObjectDB
        // The prefab field is _modersInheritance, a different spelling from the recipe name
        // ModersHeritage.
        recipe.m_item = PrefabSetup._modersInheritance.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Enabled from _modersEnable.
        recipe.m_enabled = ConfigSetup._modersEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for both crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._modersMat1.Value.Split(new[] { ':', ' '});
        // Entries Mat1 to Mat5 use the same format; every one must be valid because all five are
        // built unconditionally.
        var _mat2 = ConfigSetup._modersMat2.Value.Split(new[] { ':', ' '});
        // No entry can be switched off through config; each Split result is indexed below, so each
        // configured entry must name an item and two numbers.
        var _mat3 = ConfigSetup._modersMat3.Value.Split(new[] { ':', ' '});
        // Mat4 sits in the fourth element, before the fifth added for this item.
        var _mat4 = ConfigSetup._modersMat4.Value.Split(new[] { ':', ' '});
        // _mat5 is the extra material that sets this recipe apart; it is built last, so errors in
        // Mat1 to Mat4 are raised before this entry is used.
        var _mat5 = ConfigSetup._modersMat5.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Elements are built in config order, so with five entries the fifth requirement
                // is placed at index 4 of m_resources.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            }

        };
        // Registered with five requirements; Init goes on to the Polar Wolf armour set.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Moder's Heritage-------------------------------------------------------

//Polar Wolf Hood-----------------------------------------------------------
    private static void PolarWolfHood()
    {
        // First of three Polar Wolf armour pieces, each built at the forge with four materials.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_PolarWolfHood"; //Naming the recipe in ObjectDB
        // The field is _polarwolfHood, with a lowercase w, while the config fields use
        // _polarWolfHood.
        recipe.m_item = PrefabSetup._polarwolfHood.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // The enable flag comes from _polarWolfHoodEnable.
        recipe.m_enabled = ConfigSetup._polarWolfHoodEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and, on the next statement, for repair, like the rest of this armour
        // set.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._polarWolfHoodMat1.Value.Split(new[] { ':', ' '});
        // The hood's entries use the three-field format; a missing per-level amount throws
        // IndexOutOfRangeException.
        var _mat2 = ConfigSetup._polarWolfHoodMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._polarWolfHoodMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the hood becomes the last requirement.
        var _mat4 = ConfigSetup._polarWolfHoodMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // With 'Wood:8:4', this element asks for 8 at the base level and stores 4 per
                // level.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // PolarWolfChest follows; each armour piece is registered on its own, so one failing does
        // not undo the ones before it.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Polar Wolf Hood-------------------------------------------------------

    //Polar Wolf Chest-----------------------------------------------------------
    private static void PolarWolfChest()
    {
        // Chest piece of the Polar Wolf set, built exactly like the hood apart from the prefab and
        // config entries.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_PolarWolfChest"; //Naming the recipe in ObjectDB
        // Output taken from PrefabSetup._polarwolfChest.
        recipe.m_item = PrefabSetup._polarwolfChest.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // _polarWolfChestEnable is read once here.
        recipe.m_enabled = ConfigSetup._polarWolfChestEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting; the repair line repeats the same lookup.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._polarWolfChestMat1.Value.Split(new[] { ':', ' '});
        // Four entries again; no check stops two of them from naming the same item.
        var _mat2 = ConfigSetup._polarWolfChestMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._polarWolfChestMat3.Value.Split(new[] { ':', ' '});
        // Mat4 follows the same format as the first three.
        var _mat4 = ConfigSetup._polarWolfChestMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // The requirement takes [0] for the item and [1] and [2] for the amounts, in that
                // order.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // PolarWolfLegs runs next.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Polar Wolf Chest-------------------------------------------------------

    //Polar Wolf Legs-----------------------------------------------------------
    private static void PolarWolfLegs()
    {
        // Legs of the Polar Wolf set, the last of its three pieces.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_PolarWolfLegs"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._polarwolfLegs.
        recipe.m_item = PrefabSetup._polarwolfLegs.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _polarWolfLegsEnable.
        recipe.m_enabled = ConfigSetup._polarWolfLegsEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and repair, matching the hood and chest.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._polarWolfLegsMat1.Value.Split(new[] { ':', ' '});
        // Same three-field format; 'Wood 8 4' with spaces is read the same as 'Wood:8:4'.
        var _mat2 = ConfigSetup._polarWolfLegsMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._polarWolfLegsMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the legs, built into the fourth element.
        var _mat4 = ConfigSetup._polarWolfLegsMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // A negative [1] or [2] is stored as given, since nothing here checks ranges.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // After the Polar Wolf set, Init turns to CultistCape.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Polar Wolf Legs-------------------------------------------------------
    
    //Cultist Cape-----------------------------------------------------------
    private static void CultistCape()
    {
        // Cultist cape recipe, forge-made with four materials.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_CultistCape"; //Naming the recipe in ObjectDB
        // PrefabSetup._cultistCape supplies the ItemDrop.
        recipe.m_item = PrefabSetup._cultistCape.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Enable flag from _cultistCapeEnable.
        recipe.m_enabled = ConfigSetup._cultistCapeEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting, and the next statement uses the forge for repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._cultistCapeMat1.Value.Split(new[] { ':', ' '});
        // Cape entries follow the three-field format like the armour.
        var _mat2 = ConfigSetup._cultistCapeMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._cultistCapeMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the cape.
        var _mat4 = ConfigSetup._cultistCapeMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Requirements keep config order; m_recover is true on all four.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // TrollMagicHood runs next.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Cultist Cape-------------------------------------------------------

    //Troll Magic Hood-----------------------------------------------------------
    private static void TrollMagicHood()
    {
        // Troll magic hood, first of a hood and cape pair built at the forge.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_TrollMagicHood"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._trollMagicHood.
        recipe.m_item = PrefabSetup._trollMagicHood.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _trollMagicHoodEnable.
        recipe.m_enabled = ConfigSetup._trollMagicHoodEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Crafted and repaired at the forge.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._trollMagicHoodMat1.Value.Split(new[] { ':', ' '});
        // A value such as '5.0' in an amount field throws FormatException, since int.Parse takes
        // whole numbers only.
        var _mat2 = ConfigSetup._trollMagicHoodMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._trollMagicHoodMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the hood.
        var _mat4 = ConfigSetup._trollMagicHoodMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // The ObjectDB lookup name comes straight from [0], with no trimming or mapping.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // TrollMagicCape follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Troll Magic Hood-------------------------------------------------------

    //Troll Magic Cape-----------------------------------------------------------
    private static void TrollMagicCape()
    {
        // Troll magic cape, the second of the pair.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_TrollMagicCape"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._trollMagicCape.
        recipe.m_item = PrefabSetup._trollMagicCape.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _trollMagicCapeEnable.
        recipe.m_enabled = ConfigSetup._trollMagicCapeEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge again for crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._trollMagicCapeMat1.Value.Split(new[] { ':', ' '});
        // Same format and the same strict integer parsing as the hood.
        var _mat2 = ConfigSetup._trollMagicCapeMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._trollMagicCapeMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the cape.
        var _mat4 = ConfigSetup._trollMagicCapeMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // With 'Wood:2:1' the requirement holds 2 and 1.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Init turns to the four Red Wizard pieces, starting with the helm.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Troll Magic Cape-------------------------------------------------------

    //RedWizardHelm-----------------------------------------------------------
    private static void RedWizardHelm()
    {
        // Red Wizard helm, first of four Red Wizard pieces that share one pattern.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_RedWizardHelm"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._redWizardHelm.
        recipe.m_item = PrefabSetup._redWizardHelm.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _redWizardHelmEnable.
        recipe.m_enabled = ConfigSetup._redWizardHelmEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._redWizardHelmMat1.Value.Split(new[] { ':', ' '});
        // Helm entries need name, base amount and per-level amount.
        var _mat2 = ConfigSetup._redWizardHelmMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._redWizardHelmMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the helm.
        var _mat4 = ConfigSetup._redWizardHelmMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Each of the four elements resolves its own item, so the helm can mix any items
                // ObjectDB knows.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // RedWizardChest follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Red Wizard Helm-------------------------------------------------------

    //Red Wizard Chest-----------------------------------------------------------
    private static void RedWizardChest()
    {
        // Red Wizard chest piece.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_RedWizardChest"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._redWizardChest.
        recipe.m_item = PrefabSetup._redWizardChest.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _redWizardChestEnable.
        recipe.m_enabled = ConfigSetup._redWizardChestEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._redWizardChestMat1.Value.Split(new[] { ':', ' '});
        // Chest entries use the same format; a doubled separator inside an entry throws.
        var _mat2 = ConfigSetup._redWizardChestMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._redWizardChestMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the chest.
        var _mat4 = ConfigSetup._redWizardChestMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Evaluation order inside each element is item lookup, then the two parses.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // RedWizardLegs runs next.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Red Wizard Chest-------------------------------------------------------

    //Red Wizard Legs-----------------------------------------------------------
    private static void RedWizardLegs()
    {
        // Red Wizard legs.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_RedWizardLegs"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._redWizardLegs.
        recipe.m_item = PrefabSetup._redWizardLegs.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _redWizardLegsEnable.
        recipe.m_enabled = ConfigSetup._redWizardLegsEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._redWizardLegsMat1.Value.Split(new[] { ':', ' '});
        // Same format as the rest of the set.
        var _mat2 = ConfigSetup._redWizardLegsMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._redWizardLegsMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the legs.
        var _mat4 = ConfigSetup._redWizardLegsMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // 'Wood:6:2' gives 6 and 2 for this element.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // RedWizardCape, the last of the set, follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Red Wizard Legs-------------------------------------------------------

    //Red Wizard Cape-----------------------------------------------------------
    private static void RedWizardCape()
    {
        // Red Wizard cape, the last forge piece that also names a repair station before the belts
        // begin.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_RedWizardCape"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._redWizardCape.
        recipe.m_item = PrefabSetup._redWizardCape.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _redWizardCapeEnable.
        recipe.m_enabled = ConfigSetup._redWizardCapeEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting and repair.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        recipe.m_repairStation = _zNetScene.GetPrefab("forge")
            .GetComponent<CraftingStation>(); //Station the player will use to repair the item
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._redWizardCapeMat1.Value.Split(new[] { ':', ' '});
        // Four entries again, all required.
        var _mat2 = ConfigSetup._redWizardCapeMat2.Value.Split(new[] { ':', ' '});
        var _mat3 = ConfigSetup._redWizardCapeMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the cape.
        var _mat4 = ConfigSetup._redWizardCapeMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Built in config order; m_extraAmountOnlyOneIngredient stays 0 on all four.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            }

        };
        // Init moves on to the belts, starting with DvergrBelt.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
    }
    //End Red Wizard Cape-------------------------------------------------------
    
    //Dvergr Belt-----------------------------------------------------------
    private static void DvergrBelt()
    {
        // First belt builder: six materials, crafted at the artisan station, and no repair station
        // assigned.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_DvergrBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._dvergrBelt.
        recipe.m_item = PrefabSetup._dvergrBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _dvergrBeltEnable.
        recipe.m_enabled = ConfigSetup._dvergrBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // 'piece_artisanstation' is looked up through ZNetScene; four of the five belts use it,
        // while LightBelt uses the forge.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_artisanstation").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // Unlike the staves, totems and armour, no repair station is assigned to this belt, so
        // there is no second ZNetScene lookup.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1 at the artisan station, the same minimum as every other recipe here.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._dvergrBeltMat1.Value.Split(new[] { ':', ' '});
        // Six entries, Mat1 to Mat6, all in the three-field format.
        var _mat2 = ConfigSetup._dvergrBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 keeps its position as the third requirement.
        var _mat3 = ConfigSetup._dvergrBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._dvergrBeltMat4.Value.Split(new[] { ':', ' '});
        // Mat5 is read even though most recipes stop at four.
        var _mat5 = ConfigSetup._dvergrBeltMat5.Value.Split(new[] { ':', ' '});
        // _mat6 feeds the sixth element; all six are required because each element is built
        // unconditionally.
        var _mat6 = ConfigSetup._dvergrBeltMat6.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // The array holds six elements, so the Dvergr belt needs all six items at once, as
                // m_requireOnlyOneIngredient is false.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat6[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat6[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat6[2]),
                m_recover = true
            }

        };
        // Defined before ElementalistBelt, but Init calls ElementalistBelt first and then
        // EitrBelt.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Dvergr Belt-----------------------------------------------------------
    
    //Eitr Belt-----------------------------------------------------------
    private static void EitrBelt()
    {
        // Eitr belt, seven materials, defined here but called after ElementalistBelt in Init; the
        // call list, not the order of definitions, decides what is skipped after a failure.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_EitrBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._eitrBelt.
        recipe.m_item = PrefabSetup._eitrBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _eitrBeltEnable.
        recipe.m_enabled = ConfigSetup._eitrBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Artisan station for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_artisanstation").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station, as for the other belts.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1 at the artisan station.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._eitrBeltMat1.Value.Split(new[] { ':', ' '});
        // Seven entries, Mat1 to Mat7, each needing a name and two whole numbers.
        var _mat2 = ConfigSetup._eitrBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the belt.
        var _mat3 = ConfigSetup._eitrBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._eitrBeltMat4.Value.Split(new[] { ':', ' '});
        // Mat5 of the belt.
        var _mat5 = ConfigSetup._eitrBeltMat5.Value.Split(new[] { ':', ' '});
        // Mat6 of the belt.
        var _mat6 = ConfigSetup._eitrBeltMat6.Value.Split(new[] { ':', ' '});
        // _mat7 makes this one of the three belts with seven requirements.
        var _mat7 = ConfigSetup._eitrBeltMat7.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // With seven elements, a single malformed entry among them stops this belt and
                // every builder Init calls after it.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat6[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat6[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat6[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat7[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat7[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat7[2]),
                m_recover = true
            }

        };
        // HogwartsBelt runs after this in Init's order.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Eitr Belt-----------------------------------------------------------
    
    //Elementalist Belt-----------------------------------------------------------
    private static void ElementalistBelt()
    {
        // Elementalist belt, seven materials at the artisan station; Init calls it before
        // EitrBelt.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_ElementalistBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._elementalistBelt.
        recipe.m_item = PrefabSetup._elementalistBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _elementalistBeltEnable.
        recipe.m_enabled = ConfigSetup._elementalistBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Artisan station for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_artisanstation").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station assigned.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._elementalistBeltMat1.Value.Split(new[] { ':', ' '});
        // Seven three-field entries.
        var _mat2 = ConfigSetup._elementalistBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the belt.
        var _mat3 = ConfigSetup._elementalistBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._elementalistBeltMat4.Value.Split(new[] { ':', ' '});
        // Mat5 of the belt.
        var _mat5 = ConfigSetup._elementalistBeltMat5.Value.Split(new[] { ':', ' '});
        // Mat6 of the belt.
        var _mat6 = ConfigSetup._elementalistBeltMat6.Value.Split(new[] { ':', ' '});
        // Mat7, the last requirement.
        var _mat7 = ConfigSetup._elementalistBeltMat7.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Built in config order from Mat1 to Mat7.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat6[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat6[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat6[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat7[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat7[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat7[2]),
                m_recover = true
            }

        };
        // After this, Init calls EitrBelt and then HogwartsBelt.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Elementalist Belt-----------------------------------------------------------
    
    //Hogwarts Belt-----------------------------------------------------------
    private static void HogwartsBelt()
    {
        // HogwartsBelt, the third seven-material belt at the artisan station.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_HogwartsBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._hogwartsBelt.
        recipe.m_item = PrefabSetup._hogwartsBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _hogwartsBeltEnable.
        recipe.m_enabled = ConfigSetup._hogwartsBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Artisan station for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_artisanstation").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station assigned.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._hogwartsBeltMat1.Value.Split(new[] { ':', ' '});
        // Seven three-field entries, Mat1 to Mat7.
        var _mat2 = ConfigSetup._hogwartsBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the belt.
        var _mat3 = ConfigSetup._hogwartsBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._hogwartsBeltMat4.Value.Split(new[] { ':', ' '});
        // Mat5 of the belt.
        var _mat5 = ConfigSetup._hogwartsBeltMat5.Value.Split(new[] { ':', ' '});
        // Mat6 of the belt.
        var _mat6 = ConfigSetup._hogwartsBeltMat6.Value.Split(new[] { ':', ' '});
        // Mat7, the last requirement.
        var _mat7 = ConfigSetup._hogwartsBeltMat7.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Each element parses [1] and [2]; 'Wood:3:0' gives 3 and a per-level amount of 0.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat6[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat6[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat6[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat7[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat7[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat7[2]),
                m_recover = true
            }

        };
        // LightBelt runs next.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Hogwarts Belt-----------------------------------------------------------
    
    //Light Belt-----------------------------------------------------------
    private static void LightBelt()
    {
        // Light belt, five materials, the only belt crafted at the forge.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_LightBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._lightBelt.
        recipe.m_item = PrefabSetup._lightBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _lightBeltEnable.
        recipe.m_enabled = ConfigSetup._lightBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Forge for crafting, unlike the other belts.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("forge").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // Although crafted at the forge, this belt gets no repair station; it is the only forge
        // recipe here set up that way.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1 at the forge.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._lightBeltMat1.Value.Split(new[] { ':', ' '});
        // Five entries, Mat1 to Mat5.
        var _mat2 = ConfigSetup._lightBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the belt.
        var _mat3 = ConfigSetup._lightBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._lightBeltMat4.Value.Split(new[] { ':', ' '});
        // _mat5 gives this belt one more requirement than the staves.
        var _mat5 = ConfigSetup._lightBeltMat5.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Five elements in config order.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            }

        };
        // NecromancerBelt follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Light Belt-----------------------------------------------------------
    
    //Necromancer Belt-----------------------------------------------------------
    private static void NecromancerBelt()
    {
        // Necromancer belt, six materials at the artisan station.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        recipe.name = "Recipe_NecromancerBelt"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._necromancerBelt.
        recipe.m_item = PrefabSetup._necromancerBelt.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _necromancerBeltEnable.
        recipe.m_enabled = ConfigSetup._necromancerBeltEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Artisan station for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_artisanstation").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station assigned.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._necromancerBeltMat1.Value.Split(new[] { ':', ' '});
        // Six three-field entries.
        var _mat2 = ConfigSetup._necromancerBeltMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the belt.
        var _mat3 = ConfigSetup._necromancerBeltMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the belt.
        var _mat4 = ConfigSetup._necromancerBeltMat4.Value.Split(new[] { ':', ' '});
        // Mat5 of the belt.
        var _mat5 = ConfigSetup._necromancerBeltMat5.Value.Split(new[] { ':', ' '});
        // Mat6, the last requirement.
        var _mat6 = ConfigSetup._necromancerBeltMat6.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Six elements; every one must resolve and parse.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat1[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat2[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat3[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat4[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat5[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat5[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat5[2]),
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat6[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat6[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = int.Parse(_mat6[2]),
                m_recover = true
            }

        };
        // Init turns to the foods next, starting with MushroomJam.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Necromancer Belt-----------------------------------------------------------
    
    //Mushroom Jam-----------------------------------------------------------
    private static void MushroomJam()
    {
        // First food builder: cauldron station, no repair station, and no per-level amounts.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // Food recipe names carry BMP_ after the Recipe_ prefix, unlike every other recipe in this
        // class.
        recipe.name = "Recipe_BMP_MushroomJam"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._mushroomJam.
        recipe.m_item = PrefabSetup._mushroomJam.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _mushroomJamEnable.
        recipe.m_enabled = ConfigSetup._mushroomJamEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // 'piece_cauldron' is the crafting station for all five foods.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_cauldron").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // Foods get no repair station.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1 at the cauldron.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._mushroomJamMat1.Value.Split(new[] { ':', ' '});
        // Food entries need only a name and an amount, e.g. 'Wood:3' splits into ['Wood', '3'].
        var _mat2 = ConfigSetup._mushroomJamMat2.Value.Split(new[] { ':', ' '});
        // A third field, if given, is split off but never read.
        var _mat3 = ConfigSetup._mushroomJamMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the jam.
        var _mat4 = ConfigSetup._mushroomJamMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // m_amountPerLevel is set to 0 here instead of being read from [2], so index 2 is
                // never touched and two-field entries do not throw.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }

        };
        // SautedMeatMushroom follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End Mushroom Jam-----------------------------------------------------------
    
    //SautedMeatMushroom-----------------------------------------------------------
    private static void SautedMeatMushroom()
    {
        // Second food builder, using the same cauldron pattern.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // BMP_ prefix, as with the other foods.
        recipe.name = "Recipe_BMP_SautedMeatMushroom"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._sautedMeatMushroom.
        recipe.m_item = PrefabSetup._sautedMeatMushroom.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _sautedMeatMushroomEnable.
        recipe.m_enabled = ConfigSetup._sautedMeatMushroomEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Cauldron for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_cauldron").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._sautedMeatMushroomMat1.Value.Split(new[] { ':', ' '});
        // Name and amount only; a per-level field, if present, is ignored.
        var _mat2 = ConfigSetup._sautedMeatMushroomMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the dish.
        var _mat3 = ConfigSetup._sautedMeatMushroomMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the dish.
        var _mat4 = ConfigSetup._sautedMeatMushroomMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Per-level amount fixed at 0, base amount from [1].
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }

        };
        // MushroomPie runs next.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End SautedMeatMushroom-----------------------------------------------------------
    
    //MushroomPie-----------------------------------------------------------
    private static void MushroomPie()
    {
        // Third food builder.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // BMP_ prefix again.
        recipe.name = "Recipe_BMP_MushroomPie"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._mushroomPie.
        recipe.m_item = PrefabSetup._mushroomPie.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _mushroomPieEnable.
        recipe.m_enabled = ConfigSetup._mushroomPieEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Cauldron for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_cauldron").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._mushroomPieMat1.Value.Split(new[] { ':', ' '});
        // Two-field entries are enough, e.g. 'Wood 2' with a space.
        var _mat2 = ConfigSetup._mushroomPieMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the pie.
        var _mat3 = ConfigSetup._mushroomPieMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the pie.
        var _mat4 = ConfigSetup._mushroomPieMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Only [0] and [1] are read in each food requirement.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }

        };
        // MountainSoup follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End MushroomPie-----------------------------------------------------------
    
    //MountainSoup-----------------------------------------------------------
    private static void MountainSoup()
    {
        // Fourth food builder.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // BMP_ prefix.
        recipe.name = "Recipe_BMP_MountainSoup"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._mountainSoup.
        recipe.m_item = PrefabSetup._mountainSoup.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _mountainSoupEnable.
        recipe.m_enabled = ConfigSetup._mountainSoupEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Cauldron for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_cauldron").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._mountainSoupMat1.Value.Split(new[] { ':', ' '});
        // Name and amount per entry.
        var _mat2 = ConfigSetup._mountainSoupMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the soup.
        var _mat3 = ConfigSetup._mountainSoupMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the soup.
        var _mat4 = ConfigSetup._mountainSoupMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Per-level amount 0 on every element.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }

        };
        // MountainStew, the last food, follows.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End MountainSoup-----------------------------------------------------------
    
    //MountainStew-----------------------------------------------------------
    private static void MountainStew()
    {
        // Fifth and last food builder.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
        // BMP_ prefix.
        recipe.name = "Recipe_BMP_MountainStew"; //Naming the recipe in ObjectDB
        // Output from PrefabSetup._mountainStew.
        recipe.m_item = PrefabSetup._mountainStew.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
        recipe.m_amount = 1; //How many the player will create when done at a workbench
        // Flag from _mountainStewEnable.
        recipe.m_enabled = ConfigSetup._mountainStewEnable.Value; //Will be enabled when 'true'
        recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
        // Cauldron for crafting.
        recipe.m_craftingStation =
            _zNetScene.GetPrefab("piece_cauldron").GetComponent<CraftingStation>(); //Crafting station to create the recipe
        // No repair station.
        recipe.m_repairStation = null; //Station the player will use to repair the item
        // Level 1.
        recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
        recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
        //Parsing of the materials requirements for the Recipe
        var _mat1 = ConfigSetup._mountainStewMat1.Value.Split(new[] { ':', ' '});
        // Two-field entries.
        var _mat2 = ConfigSetup._mountainStewMat2.Value.Split(new[] { ':', ' '});
        // Mat3 of the stew.
        var _mat3 = ConfigSetup._mountainStewMat3.Value.Split(new[] { ':', ' '});
        // Mat4 of the stew.
        var _mat4 = ConfigSetup._mountainStewMat4.Value.Split(new[] { ':', ' '});
        /*
         * Changing the m_ressources to the c2 requierments line
         * Sets up the needed requirements for the recipe 
        */
        recipe.m_resources = new Piece.Requirement[]
        {
            new ()
            {
                // Per-level amount fixed at 0.
                m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new ()
            {
                m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
                m_amount = int.Parse(_mat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }

        };
        // SkullTotem is the last builder Init calls.
        Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done.
    }
    //End MountainStew-----------------------------------------------------------


// Skull Totem------------------------------------------------------
private static void SkullTotem()
{
    // Skull totem, the last recipe Init builds, so any earlier failure means it is never
    // registered.
    Recipe recipe = ScriptableObject.CreateInstance<Recipe>(); //Create the Recipe in a var called "recipe"
    // Uses the plain Recipe_ prefix, like the other totems.
    recipe.name = "Recipe_SkullTotem"; //Naming the recipe in ObjectDB
    // Output from PrefabSetup._skullTotem.
    recipe.m_item = PrefabSetup._skullTotem.GetComponent<ItemDrop>(); //Prefab name being returned from PrefabSetup.cs to have the recipe connected to the item
    recipe.m_amount = 1; //How many the player will create when done at a workbench
    // Flag from _skullTotemEnable.
    recipe.m_enabled = ConfigSetup._skullTotemEnable.Value; //Will be enabled when 'true'
    recipe.m_qualityResultAmountMultiplier = 1; //Amount modifier for item quality
    // 'piece_magetable' is looked up for crafting; this is the only recipe here that uses it.
    recipe.m_craftingStation =
        _zNetScene.GetPrefab("piece_magetable").GetComponent<CraftingStation>(); //Crafting station to create the recipe
    // Repair also uses the mage table, so this totem keeps a repair station, unlike the belts and
    // foods.
    recipe.m_repairStation = _zNetScene.GetPrefab("piece_magetable")
        .GetComponent<CraftingStation>(); //Station the player will use to repair the item
    // Level 1 at the mage table.
    recipe.m_minStationLevel = 1; //Crafting station will need to be upgraded this many times to make this recipe
    recipe.m_requireOnlyOneIngredient = false; //Only one ingredient required will check for all matching components in the player inventory
        
    //Parsing of the materials requirements for the Recipe
    var _mat1 = ConfigSetup._skullTotemMat1.Value.Split(new[] { ':', ' '});
    // Unlike the foods just before it, this totem reads all three fields, so per-level amounts are
    // required again.
    var _mat2 = ConfigSetup._skullTotemMat2.Value.Split(new[] { ':', ' '});
    // Mat3 of the totem.
    var _mat3 = ConfigSetup._skullTotemMat3.Value.Split(new[] { ':', ' '});
    // Mat4 of the totem.
    var _mat4 = ConfigSetup._skullTotemMat4.Value.Split(new[] { ':', ' '});
    /*
     * Changing the m_ressources to the c2 requierments line
     * Sets up the needed requirements for the recipe 
    */
    recipe.m_resources = new Piece.Requirement[]
    {
        new ()
        {
            // With 'Wood:4:2', this element asks for 4 at the base level and stores 2 per level,
            // as for the other totems.
            m_resItem = _objectDB.GetItemPrefab(_mat1[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat1[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat1[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat2[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat2[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat2[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat3[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat3[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat3[2]),
            m_recover = true
        },
        new ()
        {
            m_resItem = _objectDB.GetItemPrefab(_mat4[0])?.GetComponent<ItemDrop>(),
            m_amount = int.Parse(_mat4[1]),
            m_extraAmountOnlyOneIngredient = 0,
            m_amountPerLevel = int.Parse(_mat4[2]),
            m_recover = true
        }

    };
    // Last registration in Init; once this returns, every builder has run.
    Helper.AddRecipe(_objectDB, recipe, true); //Add to the ObjectDB with a check if this has been done. 
}
// End Skull Totem -------------------------------------------------




}
