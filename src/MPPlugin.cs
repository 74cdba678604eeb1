/*
 * Serves as the mod's entry point. On load it loads localization, registers the asset bundle and
 * binds the general and experience settings through the config helper. It then applies the Harmony
 * patches in this assembly, runs the armor, food, summon, weapon and prefab setup classes, and
 * finally starts a watcher on the config file. Each entry is registered with one shared
 * ConfigSync, so a server can push its values to clients. _instance is set early because the setup
 * classes call config on it to bind their own entries. Edits to the file on disk trigger a reload,
 * and shutdown saves the config and removes this mod's patches.
 */
using HarmonyLib;
using Groups;
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using BepInEx.Logging;
using JetBrains.Annotations;
using MagicPlugin.MagicPlugin.SE;
using MagicPlugin.MagicPlugin.Utils;
using ServerSync;
using UnityEngine;

namespace MagicPlugin
{
    /// <summary>
    /// Groups is only a soft dependency: the plugin still loads without it, and HealSetup calls
    /// API.IsLoaded before it reads group membership.
    /// </summary>
    [BepInPlugin(modGUID, modName, modVersion)]
    [BepInDependency("org.bepinex.plugins.groups", BepInDependency.DependencyFlags.SoftDependency)]
    public class MPPlugin : BaseUnityPlugin
    {
        private const string modGUID = "seltetor.MagicPlugin";
        private const string modName = "MagicPlugin";
        private const string Author = "seltetor";
        public const string modVersion = "1.2.1";
        private static string configFileName = $"{modGUID}.cfg";
        /// <summary>
        /// Resolves to the BepInEx config folder followed by seltetor.MagicPlugin.cfg.
        /// ReadConfigValues checks this full path, while the watcher filters on the bare file name.
        /// </summary>
        private static string configFileFullPath = $"{BepInEx.Paths.ConfigPath}{Path.DirectorySeparatorChar}{configFileName}";
        /// <summary>
        /// Folder that holds the running plugin DLL, taken from the executing assembly's location.
        /// </summary>
        public static readonly string modPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static readonly ManualLogSource MagicPluginLogger = BepInEx.Logging.Logger.CreateLogSource(modName);

        /// <summary>
        /// One sync object shared by every entry bound through config. MinimumRequiredVersion
        /// equals CurrentVersion and ModRequired is true, so ServerSync expects the other side of a
        /// connection to run this mod at least at this version.
        /// </summary>
        private static readonly ConfigSync configSync = new ConfigSync(modGUID)
            { DisplayName = modName, CurrentVersion = modVersion, MinimumRequiredVersion = modVersion, ModRequired = true };

        /// <summary>
        /// Each entry stays null until config binds it, either in Awake or in a setup class's Init.
        /// Reading Value before that throws a NullReferenceException.
        /// </summary>
        private static ConfigEntry<Toggle> serverConfigLocked = null!;
        public static ConfigEntry<float> magicVelocity = null!;
        public static ConfigEntry<float> magicAccuracy = null!;
        public static ConfigEntry<Toggle> enableExpMultiplier = null!;
        public static ConfigEntry<float> bloodMagicExpMultiplier = null!;
        public static ConfigEntry<float> elementalMagicExpMultiplier = null!;
        public static ConfigEntry<Toggle> displayExpGained = null!;
        public static ConfigEntry<float> treeDamage = null!;
        public static ConfigEntry<float> pickaxeDamage = null!;
        public static ConfigEntry<float> surtlingAOE = null!;
        public static ConfigEntry<float> eikthyrsAOE = null!;
        public static ConfigEntry<float> surtlingFireDamage = null!;
        public static ConfigEntry<float> eikthyrsLightningDamage = null!;
        public static ConfigEntry<float> neckHpSacrifice = null!;
        public static ConfigEntry<float> wolfHpSacrifice = null!;
        public static ConfigEntry<float> neckTotemCD = null!;
        public static ConfigEntry<float> wolfTotemCD = null!;
        public static ConfigEntry<AttackType> attackType = null!;
        public static ConfigEntry<float> surtlingSource = null!;
        public static ConfigEntry<float> neckSource = null!;
        public static ConfigEntry<float> wolfSource = null!;
        public static ConfigEntry<float> eikthyrsSource = null!;
        public static ConfigEntry<float> surtlingBluntDamage = null!;
        public static ConfigEntry<float> eikthyrsPierceDamage = null!;
        public static ConfigEntry<float> arcticFrostDamage = null!;
        public static ConfigEntry<float> arcticSpiritDamage = null!;
        public static ConfigEntry<float> arcticSource = null!;
        public static ConfigEntry<float> arcticPierce = null!;
        public static ConfigEntry<float> surtlingAttackForce = null!;
        public static ConfigEntry<float> eikthyrsAttackForce = null!;
        public static ConfigEntry<float> arcticAttackForce = null!;
        public static ConfigEntry<float> arcticEitrRegen = null!;
        public static ConfigEntry<float> forestEitrRegen = null!;
        public static ConfigEntry<float> neckzillaHealth = null!;
        public static ConfigEntry<float> neckzillaAtkDmgSlash = null!;
        public static ConfigEntry<float> neckzillaAtkDmgPoison = null!;
        public static ConfigEntry<float> neckzillaAtkDmg2 = null!;
        public static ConfigEntry<float> occultistHealth = null!;
        public static ConfigEntry<float> occultistAttack1Slash = null!;
        public static ConfigEntry<float> occultistAttack1Fire = null!;
        public static ConfigEntry<float> occultistAttack2Slash = null!;
        public static ConfigEntry<float> occultistAttack2Fire = null!;
        public static ConfigEntry<float> occultistAttack3Fire = null!;
        public static ConfigEntry<float> healthOverTime = null!;
        public static ConfigEntry<float> healthOverTimeDuration = null!;
        public static ConfigEntry<float> healthOverTimeInterval = null!;
        public static ConfigEntry<float> healStaffSource = null!;
        public static ConfigEntry<float> healStaffRange = null!;
        public static ConfigEntry<float> healStaffCD = null!;
        public static ItemDrop.ItemData magicAttackWeapon = null!;

        public static AssetBundle magicBundle = null!;
        public static Sprite neckTotemIcon = null!;
        public static Sprite wolfTotemIcon = null!;
        public static string ConnectionError = "";


        /// <summary>
        /// Binds a setting in this plugin's config file and registers it with configSync. The
        /// description gets a suffix telling the user whether the server overrides the value. For
        /// example, "Projectiles velocity multiplier." becomes "Projectiles velocity multiplier.
        /// [Synced with Server]". AcceptableValues and Tags are copied over, so range limits and
        /// ConfigurationManagerAttributes survive the rewrite.
        /// </summary>
        public ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            ConfigDescription extendedDescription = 
                new ConfigDescription(
                    description.Description + 
                    (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"), 
                    description.AcceptableValues, description.Tags);
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

            // Every entry is added to configSync. Clearing SynchronizedConfig (synchronizedSetting
            // false) keeps that entry local to each machine.
            SyncedConfigEntry<T> syncedConfigEntry = configSync.AddConfigEntry(configEntry);
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            return configEntry;
        }

        /// <summary>
        /// Convenience overload that wraps a plain string in a ConfigDescription with no range or
        /// tags.
        /// </summary>
        public ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting = true) => 
            config(group, name, value, new ConfigDescription(description), synchronizedSetting);
        
        private void SetupWatcher()
        {
            // Watches the BepInEx config folder for this plugin's file name only. The watcher is a
            // local, not stored in a field.
            FileSystemWatcher watcher = new FileSystemWatcher(BepInEx.Paths.ConfigPath, configFileName);
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            watcher.IncludeSubdirectories = true;
            // Marshals the file events onto BepInEx's main-thread dispatcher. Config.Reload and
            // the SettingChanged handlers it fires then run on Unity's thread, where they can
            // safely touch game objects.
            watcher.SynchronizingObject = ThreadingHelper.SynchronizingObject;
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Shared handler for Changed, Created and Renamed events. A Renamed event can report a
        /// name that no longer exists, hence the existence check first.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            if (!File.Exists(configFileFullPath)) return;
            try
            {
                MagicPluginLogger.LogDebug("ReadConfigValues called");
                // Reload re-reads every bound entry and raises SettingChanged for values that
                // differ. The lambdas in the setup classes rely on this to pick up edits without a
                // restart.
                Config.Reload();
            }
            catch
            {
                // Any exception from a malformed file is caught and logged here, so it never
                // escapes the watcher callback.
                MagicPluginLogger.LogError($"There was an issue loading your {configFileName}");
                MagicPluginLogger.LogError("Please check your config entries for spelling and format!");
            }
        }
        /// <summary>
        /// Order matters here. _instance and magicBundle must be set before the setup classes run,
        /// because they bind config through _instance and load prefabs from the bundle.
        /// </summary>
        public void Awake()
        {
            LocalizationManager.Localizer.Load();
            _instance = this;
            magicBundle = ItemManager.PrefabManager.RegisterAssetBundle("magicbundle", "assets");
            serverConfigLocked = config("1 - ServerSync", "Lock Configuration", Toggle.On,
                new ConfigDescription(
                    "If On, the configuration is locked and can be changed by server admins only."));

            // When this toggle is On, ServerSync applies the server's values for synced entries
            // and blocks local changes by non-admins.
            configSync.AddLockingConfigEntry(serverConfigLocked);

            magicVelocity = config("2 - General",
                "Velocity Multiplier",
                2f,
                new ConfigDescription(
                    "Projectiles velocity multiplier.",
                    new AcceptableValueRange<float>(1f, 5f)));

            // Range 0 to 1. The ConfigurationManagerAttributes tag asks configuration managers to
            // show the raw number instead of a percentage.
            magicAccuracy = config("2 - General",
                "Accuracy Multiplier",
                0.3f,
                new ConfigDescription(
                    "Magic weapons accuracy multiplier.",
                    new AcceptableValueRange<float>(0.0F, 1.0F),
                    new ConfigurationManagerAttributes { ShowRangeAsPercent = false }));

            attackType = config("2 - General",
                "Magic Source",
                AttackType.Eitr,
                new ConfigDescription("What fuels your magic."));

            enableExpMultiplier = config("6 - Skill.Exp",
                "Enable Exp Multiplier",
                Toggle.On,
                new ConfigDescription("Enable/Disables exp multiplier"));

            displayExpGained = config("6 - Skill.Exp",
                "Display Exp Gain",
                Toggle.On,
                new ConfigDescription(
                    "Enable/Disables exp gained notifications"));

            bloodMagicExpMultiplier = config("6 - Skill.Exp",
                "BloodMagic Exp Multiplier",
                2f,
                new ConfigDescription(
                    "Exp multiplier for BloodMagic skills.",
                    new AcceptableValueRange<float>(1f, 5f)));

            elementalMagicExpMultiplier = config("6 - Skill.Exp",
                "ElementalMagic Exp Multiplier",
                2f,
                new ConfigDescription(
                    "Exp multiplier for ElementalMagic skills",
                    new AcceptableValueRange<float>(1f, 5f)));

            Assembly assembly = Assembly.GetExecutingAssembly();
            Harmony harmony = new Harmony(modGUID);
            // PatchAll applies every Harmony patch class in this assembly under the modGUID id.
            // OnDestroy relies on that same id.
            harmony.PatchAll(assembly);
            ArmorSetup.Init();
            FoodSetup.Init();
            Functions.SummonSetup.Init();
            WeaponSetup.Init();
            PrefabRegistration.Init();
            // Started last, so a file edit can only trigger a reload once every entry above has
            // been bound.
            SetupWatcher();
        }

        private void OnDestroy()
        {
            Config.Save();
            // UnpatchAll with this mod's id removes only the patches registered under modGUID and
            // leaves other mods' patches in place.
            new Harmony(modGUID).UnpatchAll(modGUID);
        }
        
        /// <summary>
        /// Fuel choice for magic attacks. Eitr is 0 and so is the enum's default value; Stamina is
        /// 1.
        /// </summary>
        public enum AttackType
        {
            Stamina = 1,
            Eitr = 0
        }

        /// <summary>
        /// On/Off switch shown as a named choice in the config file. Off is 0 and so is the default
        /// value.
        /// </summary>
        public enum Toggle
        {
            On = 1,
            Off = 0
        }
        
        /// <summary>
        /// Tag object passed inside a ConfigDescription. Configuration managers read it by field
        /// name, which is why UsedImplicitly suppresses the unused-field warning.
        /// </summary>
        public class ConfigurationManagerAttributes
        {
            [UsedImplicitly] public bool? ShowRangeAsPercent;
        }
        public static MPPlugin _instance = null!;
    }
}
