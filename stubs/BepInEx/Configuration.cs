/*
 * Stand-in for BepInEx.Configuration: a settings file of sections and "key = value" lines with
 * "##" descriptions and "#" type notes. Bind reads the stored value of its key if the file has one
 * (a value that does not parse keeps the default), values are clamped to their acceptable range,
 * setting a value raises SettingChanged (and saves when SaveOnConfigSet is on), and Save writes
 * every bound entry plus any stored entry nothing bound, sections in name order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace BepInEx.Configuration
{
    public class ConfigDefinition
    {
        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; }
        public string Key { get; }
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
        public object[] Tags { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
        public abstract string ToDescriptionString();
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        /// <summary>
        /// No bounds check is made here, while BepInEx throws an ArgumentException when the minimum
        /// is not below the maximum. With a reversed pair such as 10 and 0, Clamp(5) returns 10.
        /// </summary>
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value) =>
            MinValue.CompareTo(value) > 0 ? MinValue : MaxValue.CompareTo(value) < 0 ? MaxValue : value;

        public override string ToDescriptionString() => $"# Acceptable value range: From {Convert(MinValue)} to {Convert(MaxValue)}";

        private static string Convert(T v) => ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
    }

    public struct KeyboardShortcut
    {
        public KeyboardShortcut(KeyCode mainKey, params KeyCode[] modifiers)
        {
            MainKey = mainKey;
            Modifiers = modifiers ?? Array.Empty<KeyCode>();
        }

        public KeyCode MainKey { get; }
        public IEnumerable<KeyCode> Modifiers { get; }

        /// <summary>True when the main key is pressed and every modifier is held.</summary>
        public bool IsDown() => MainKey != KeyCode.None && Input.GetKeyDown(MainKey) && Modifiers.All(Input.GetKey);

        public override string ToString() => string.Join(" + ", new[] { MainKey }.Concat(Modifiers ?? Array.Empty<KeyCode>()));

        public static KeyboardShortcut Deserialize(string text)
        {
            // A name that is no KeyCode makes Enum.Parse throw here, and SetSerializedValue then
            // keeps the old value. BepInEx's Deserialize catches the error, logs it and returns an
            // empty shortcut.
            KeyCode[] keys = text.Split('+').Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k.Trim())).ToArray();
            return new KeyboardShortcut(keys[0], keys.Skip(1).ToArray());
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile file, ConfigDefinition definition, Type settingType, object defaultValue, ConfigDescription description)
        {
            ConfigFile = file;
            Definition = definition;
            SettingType = settingType;
            DefaultValue = defaultValue;
            Description = description;
        }

        public ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public Type SettingType { get; }
        public object DefaultValue { get; }
        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; set; }

        public string GetSerializedValue() => Serialize(BoxedValue);

        /// <summary>Reads a stored value; one that does not parse leaves the entry as it is.</summary>
        public void SetSerializedValue(string text)
        {
            try
            {
                BoxedValue = Parse(text.Trim(), SettingType);
            }
            catch (Exception e) when (e is FormatException or ArgumentException or OverflowException or IndexOutOfRangeException)
            {
            }
        }

        internal static string Serialize(object value) => value switch
        {
            IFormattable f and not Enum => f.ToString(null, CultureInfo.InvariantCulture),
            bool b => b ? "true" : "false",
            _ => value?.ToString() ?? "",
        };

        private static object Parse(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(KeyboardShortcut)) return KeyboardShortcut.Deserialize(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T m_value;

        internal ConfigEntry(ConfigFile file, ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(file, definition, typeof(T), defaultValue, description) => m_value = ClampValue(defaultValue);

        public event EventHandler SettingChanged;

        public T Value
        {
            get => m_value;
            set
            {
                T clamped = ClampValue(value);
                if (Equals(m_value, clamped)) return;
                m_value = clamped;
                SettingChanged?.Invoke(this, EventArgs.Empty);
                ConfigFile.OnSettingChanged();
            }
        }

        public override object BoxedValue { get => Value; set => Value = (T)value; }

        private T ClampValue(T value) => Description?.AcceptableValues == null ? value : (T)Description.AcceptableValues.Clamp(value);
    }

    public class ConfigFile
    {
        private readonly List<ConfigEntryBase> m_entries = new();
        private readonly Dictionary<(string, string), string> m_stored = new();
        private readonly BepInPlugin m_owner;

        public ConfigFile(string configPath, bool saveOnInit, BepInPlugin ownerMetadata)
        {
            ConfigFilePath = configPath;
            m_owner = ownerMetadata;
            if (File.Exists(configPath)) Reload();
            if (saveOnInit) Save();
        }

        public string ConfigFilePath { get; }

        public bool SaveOnConfigSet { get; set; } = true;

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            // The type test means an entry already bound under this section and key with another
            // type does not match. A second entry is then added, and both save to the same key.
            // BepInEx throws in that case.
            if (m_entries.FirstOrDefault(e => e.Definition.Section == section && e.Definition.Key == key) is ConfigEntry<T> bound)
                return bound;
            ConfigEntry<T> entry = new(this, new ConfigDefinition(section, key), defaultValue, configDescription);
            m_entries.Add(entry);
            if (m_stored.TryGetValue((section, key), out string text)) entry.SetSerializedValue(text);
            if (SaveOnConfigSet) Save();
            return entry;
        }

        internal void OnSettingChanged()
        {
            if (SaveOnConfigSet) Save();
        }

        /// <summary>Reads the file again and applies its values to the bound entries.</summary>
        public void Reload()
        {
            m_stored.Clear();
            string section = "";
            foreach (string raw in File.ReadAllLines(ConfigFilePath))
            {
                string line = raw.Trim();
                if (line.StartsWith("#") || line.Length == 0) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2);
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals > 0) m_stored[(section, line.Substring(0, equals).Trim())] = line.Substring(equals + 1).Trim();
            }
            foreach (ConfigEntryBase entry in m_entries)
                if (m_stored.TryGetValue((entry.Definition.Section, entry.Definition.Key), out string text))
                    entry.SetSerializedValue(text);
        }

        public void Save()
        {
            foreach (ConfigEntryBase entry in m_entries)
                m_stored[(entry.Definition.Section, entry.Definition.Key)] = entry.GetSerializedValue();
            StringBuilder text = new();
            if (m_owner != null)
                text.AppendLine($"## Settings file was created by plugin {m_owner.Name} v{m_owner.Version}")
                    .AppendLine($"## Plugin GUID: {m_owner.GUID}").AppendLine();
            foreach (var section in m_stored.Keys.GroupBy(k => k.Item1).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                text.AppendLine($"[{section.Key}]").AppendLine();
                foreach ((string s, string key) in section.OrderBy(k => k.Item2, StringComparer.Ordinal))
                {
                    ConfigEntryBase entry = m_entries.FirstOrDefault(e => e.Definition.Section == s && e.Definition.Key == key);
                    if (entry != null)
                    {
                        text.AppendLine($"## {entry.Description?.Description?.Replace("\n", "\n## ")}")
                            .AppendLine($"# Setting type: {entry.SettingType.Name}")
                            .AppendLine($"# Default value: {ConfigEntryBase.Serialize(entry.DefaultValue)}");
                        if (entry.Description?.AcceptableValues != null)
                            text.AppendLine(entry.Description.AcceptableValues.ToDescriptionString());
                        else if (entry.SettingType.IsEnum)
                            text.AppendLine($"# Acceptable values: {string.Join(", ", Enum.GetNames(entry.SettingType))}");
                    }
                    text.AppendLine($"{key} = {m_stored[(s, key)]}").AppendLine();
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            File.WriteAllText(ConfigFilePath, text.ToString());
        }
    }
}
