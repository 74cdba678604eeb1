/*
 * BepInEx entry point that binds and server-syncs the configuration, runs the setup steps, and
 * applies every Harmony patch in the assembly. Each frame it also handles local-player input for
 * summons and for ridden summoned asksvins. Awake finishes all config bindings before setup and
 * patching, since status effects such as SlowFallAndEitr read these static ConfigEntry fields.
 * Update reads _unSummonKey and the saddle state every frame. It clears _autoRun whenever the
 * rider attacks or presses forward or backward.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using LocalizationManager;
using MagicPlugin.Functions;
using ServerSync;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace MagicPlugin
{
    [BepInPlugin(modGUID, modName, modVersion)]
    [BepInDependency("Azumatt.AzuExtendedPlayerInventory", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("org.bepinex.plugins.jewelcrafting", BepInDependency.DependencyFlags.HardDependency)]
    public class Plugin : BaseUnityPlugin
    {
        private const string modGUID = "seltetor.MagicPlugin";
        public const string modName = "MagicPlugin";
        public const string modAuthor = "seltetor";
        public const string modVersion = "2.2.2";

        private static readonly Harmony _harmony = new(modGUID);

        /// <summary>
        /// Sync channel for every entry bound through config(). The minimum required version equals
        /// the current version and ModRequired is set, so clients need the mod at this version or
        /// newer to connect.
        /// </summary>
        private static readonly ConfigSync _configSync = new(modGUID)
        { DisplayName = modName, CurrentVersion = modVersion, MinimumRequiredVersion = modVersion, ModRequired = true };
        /// <summary>
        /// When On, ConfigSync lets only server admins change the synced values.
        /// </summary>
        private static ConfigEntry<Toggle> _serverConfigLocked = null!;
        public static ConfigEntry<float> _magicVelocity = null!;
        public static ConfigEntry<float> _magciAccuracy = null!;
        public static ConfigEntry<Toggle> _enableExpMultiplier = null!;
        public static ConfigEntry<Toggle> _displayExpGained = null!;
        public static ConfigEntry<float> _bmExpMultiplier = null!;
        public static ConfigEntry<float> _emExpMultiplier = null!;
        public static ConfigEntry<Toggle> _enableTomeSlot;
        public static ConfigEntry<Toggle> _enableEarringSlot;
        public static ConfigEntry<Toggle> _enableSlowFall;

        public static ConfigEntry<KeyboardShortcut> _unSummonKey = null!;
        public static Plugin _Instance;

        /// <summary>
        /// Update clears this when the rider of a summoned asksvin attacks or presses forward or
        /// backward.
        /// </summary>
        public static bool _autoRun = false;

        /// <summary>Set by VersionCheck on a version mismatch and shown on the failed-connection panel.</summary>
        public static string connectionError = "";

        /// <summary>Inactive holder for cloned prefabs, made by SummonHelper.CloneContainerInit.</summary>
        public static GameObject _PrefabContainer = null!;

        // The older setup classes read PrefabsSetup's bundle under these names.
        public static AssetBundle _magicBundle => PrefabsSetup._magicBundle;
        public static AssetBundle magicBundle => PrefabsSetup._magicBundle;

        /// <summary>
        /// Binds an entry in the BepInEx config file and registers it with ConfigSync, carrying
        /// over the acceptable values and tags of the given description and appending a sync tag to
        /// its text. Passing false keeps the value local to each client, as the unsummon hotkey
        /// does.
        /// </summary>
        public ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool _synchronizedConfig = true)
        {
            ConfigDescription extendedDescription =
                new(
                    description.Description +
                    (_synchronizedConfig ? " [Synced with Server]" : " [Not Synced with Server]"),
                    description.AcceptableValues, description.Tags);
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

            SyncedConfigEntry<T> syncedConfigEntry = _configSync.AddConfigEntry(configEntry);
            syncedConfigEntry.SynchronizedConfig = _synchronizedConfig;

            return configEntry;
        }

        public void Awake()
        {
            _Instance = this;

            // Per-change saving is turned off while many entries are bound, so the file is written
            // once at the end of Awake instead of on every bind.
            Config.SaveOnConfigSet = false;

            Localizer.Load();

            _serverConfigLocked = config("1- ServerSync", "Lock Configuration", Toggle.On,
            new ConfigDescription("If On, the configuration is locked and can be changed by server admins only."));
            // Registered as the locking entry, so ConfigSync consults it before letting non-admins
            // edit synced values.
            _configSync.AddLockingConfigEntry(_serverConfigLocked);

            _magicVelocity = config("2- General", "Velocity Multiplier", 2f, new ConfigDescription("Magic projectiles velocity multiplier.\nRecommended: 2", new AcceptableValueRange<float>(1, 5)));
            _magciAccuracy = config("2- General", "Accuracy Multiplier", 0f, new ConfigDescription("Magic projectiles accuracy multiplier.\nRecommended: 0", new AcceptableValueRange<float>(0f, 1f), new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

            _enableTomeSlot = config("2- General", "Enable Tome Slot", Toggle.On, new ConfigDescription("If On, tomes or books has a dedicated slot when using Azu ExtendPlayerInventory mod."));
            // The slot is registered now with the current value and again on every change, so a
            // runtime toggle reaches MagicSlot without a restart.
            _enableTomeSlot.SettingChanged += (_, _) => { MagicSlot.AddCustomSlot(_enableTomeSlot); };
            MagicSlot.AddCustomSlot(_enableTomeSlot);

            _enableEarringSlot = config("2- General", "Enable Earring Slot", Toggle.On, new ConfigDescription("If On, earrings has a dedicated slot when using Azu ExtendedPlayerInventory mod."));
            _enableEarringSlot.SettingChanged += (_, _) => { MagicSlot.AddCustomSlot(_enableEarringSlot); };
            MagicSlot.AddCustomSlot(_enableEarringSlot);

            _enableSlowFall = config("2- General", "Enable Slow Fall", Toggle.On, new ConfigDescription("If Off, disables slow fall effect on capes."));

            _unSummonKey = config("2- General", "Unsummon Key", new KeyboardShortcut(KeyCode.F, KeyCode.LeftShift), new ConfigDescription("Hotkey combination to unsummon summons."), false);

            _enableExpMultiplier = config("4- Skill Exp", "Enable Exp Multiplier", Toggle.On, new ConfigDescription("Enable/Disables exp multiplier."));
            _displayExpGained = config("4- Skill Exp", "Display Exp Gained", Toggle.On, new ConfigDescription("Enable/Disables exp gain notifications"));
            _bmExpMultiplier = config("4- Skill Exp", "BloodMagic Exp Multiplier", 1f, new ConfigDescription("Exp multiplier for BloodMagic skill.", new AcceptableValueRange<float>(0.1f, 5f)));
            _emExpMultiplier = config("4- Skill Exp", "ElementalMagic Exp Multiplier", 1f, new ConfigDescription("Exp multiplier for ElementalMagic skill.", new AcceptableValueRange<float>(0.1f, 5f)));

            // Setup order: the clone container is created first, then config-driven setup and
            // prefabs, then the jewelcrafting items. Harmony patches are applied only after all of
            // these.
            SummonHelper.CloneContainerInit();
            ConfigSetup.Init();
            PrefabsSetup.Init();
            JCAdditions.RingsAndNecklaces.Init();

            Assembly assembly = Assembly.GetExecutingAssembly();
            _harmony.PatchAll(assembly);

            // Restores normal saving and writes every bound entry once, with its current or
            // default value.
            Config.SaveOnConfigSet = true;
            Config.Save();
        }

        private void OnDestroy()
        {
            Config.Save();
        }

        /// <summary>
        /// Runs every frame but returns early while no local player exists.
        /// </summary>
        private void Update()
        {
            Player player = Player.m_localPlayer;
            if (!player)
                return;

            // Selects characters whose object name starts with BMP_ and whose network view this
            // client owns. The hotkey test sits inside the filter, so nothing is selected unless
            // the unsummon key is down and the player is taking input. Every match is then
            // unsummoned in the same frame.
            foreach (Tameable tameable in from summon in Character.GetAllCharacters()
                     where summon.gameObject.name.StartsWith("BMP_")
                     where summon.m_nview.IsValid() && summon.m_nview.IsOwner()
                     where _unSummonKey.Value.IsDown() && player.TakeInput()
                     select summon.GetComponent<Tameable>())
            {
                // Characters without a Tameable component yield null here and are skipped.
                if (tameable)
                    tameable.UnSummon();
            }


            // Pattern match plus Unity's null check: the doodad must be a saddle that still
            // exists.
            if (player.GetDoodadController() is Sadle saddle && saddle)
            {
                Humanoid steed = (Humanoid)saddle.GetCharacter();
                // Only summoned asksvins are driven here; other mounts keep their normal
                // behaviour.
                if (steed.m_name.Contains("asksvin_summon"))
                {
                    // stop asksvin's brains
                    steed.m_baseAI.StopAllCoroutines();

                    // Rider skill scales stamina cost from full at skill 0 to half at skill 1. For
                    // example, skill 0.5 gives 0.75, so the primary attack costs 8 * 0.75 = 6.
                    // Each attack still needs more stamina than its unscaled cost (8, 16 or 20)
                    // before it starts.
                    var staminaUseFactor = Mathf.Lerp(1f, 0.5f, saddle.GetRiderSkill());
                    
                    // checks
                    if (ZInput.GetButton("Attack") || ZInput.GetButton("JoyAttack"))
                    {
                        // attack
                        if (!steed.InAttack() && player.TakeInput() && saddle.GetStamina() > 8f)
                        {
                            // The first default item is put in the steed's right hand before
                            // StartAttack, so the attack uses that item. The other two attacks use
                            // items 1 and 2 the same way, so the steed prefab needs at least three
                            // default items.
                            steed.m_rightItem = steed.m_defaultItems[0].GetComponent<ItemDrop>().m_itemData;
                            steed.StartAttack(null, false);
                            saddle.UseStamina(8f * staminaUseFactor);

                            _autoRun = false;
                        }
                    }

                    // The secondary button fires the second default item for 16 stamina.
                    if (ZInput.GetButton("SecondaryAttack") || ZInput.GetButton("JoySecondaryAttack"))
                    {
                        // attack
                        if (!steed.InAttack() && player.TakeInput() && saddle.GetStamina() > 16f)
                        {
                            steed.m_rightItem = steed.m_defaultItems[1].GetComponent<ItemDrop>().m_itemData;
                            steed.StartAttack(null, false);
                            saddle.UseStamina(16f * staminaUseFactor);

                            _autoRun = false;

                        }
                    }

                    // The block button is used as a third attack, firing the third default item
                    // for 20 stamina.
                    if (ZInput.GetButton("Block") || ZInput.GetButton("JoyBlock"))
                    {
                        // attack
                        if (!steed.InAttack() && player.TakeInput() && saddle.GetStamina() > 20f)
                        {
                            steed.m_rightItem = steed.m_defaultItems[2].GetComponent<ItemDrop>().m_itemData;
                            steed.StartAttack(null, false);
                            saddle.UseStamina(20f * staminaUseFactor);

                            _autoRun = false;
                        }
                    }

                    if (ZInput.GetButton("Forward") || ZInput.GetButton("Backward"))
                    {
                        // stop auto run
                        _autoRun = false;
                    }
                }
            }
        }
    }
}
