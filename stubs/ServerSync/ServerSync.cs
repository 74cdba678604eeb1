/*
 * Stand-in for the ServerSync library. With no server here, it only keeps what a plug-in hands it:
 * the version fields, the synced entries with their sync flag, and the entry that locks the
 * configuration.
 */
using System;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class SyncedConfigEntry<T>
    {
        public SyncedConfigEntry(ConfigEntry<T> entry) => SourceConfig = entry;

        public ConfigEntry<T> SourceConfig { get; }
        public bool SynchronizedConfig { get; set; } = true;
    }

    public class ConfigSync
    {
        public ConfigSync(string name) => Name = name;

        public string Name { get; }
        public string DisplayName { get; set; }
        public string CurrentVersion { get; set; }
        public string MinimumRequiredVersion { get; set; }
        public bool ModRequired { get; set; }
        public List<object> Entries { get; } = new();
        public ConfigEntryBase LockingEntry { get; private set; }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            SyncedConfigEntry<T> synced = new(configEntry);
            Entries.Add(synced);
            return synced;
        }

        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig) where T : IConvertible => LockingEntry = lockingConfig;
    }
}
