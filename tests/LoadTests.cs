/*
 * Checks start-up: only the newer of two plug-in versions is loaded, the settings file gets its
 * sections and sync marks, recipes and prefabs are registered, and hand-edited values are read
 * within range. The last test runs the host as a separate process twice over one folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using Host;
using MagicPlugin.Functions;
using UnityEngine;
using Xunit;

namespace MagicPlugin.Tests;

[Collection("Game")]
public class LoadTests
{
    [Fact]
    public void NewestPluginStartsAndRegistersItemsRecipesAndPrefabs()
    {
        // Exactly one Plugin instance is loaded and no MPPlugin. BepInEx's Chainloader reports
        // version 2.2.2 under the plug-in's GUID.
        Assert.Single(Loader.Plugins.OfType<Plugin>());
        Assert.DoesNotContain(Loader.Plugins, p => p is MPPlugin);
        Assert.Equal("2.2.2", Chainloader.PluginInfos["seltetor.MagicPlugin"].Metadata.Version.ToString());

        string settings = File.ReadAllText(GameFixture.ConfigFile);
        // These section headers and the lock setting appear in the file once the plug-in binds its
        // settings at start.
        Assert.Contains("[4- Skill Exp]", settings);
        Assert.Contains("[Wizards Belt]", settings);
        Assert.Contains("Lock Configuration = On", settings);

        // The heal staff is made at the forge from station level 4. Each resource tuple holds the
        // item name, the amount and the amount per level.
        Recipe recipe = ObjectDB.instance.m_recipes.Single(r => r.m_item.name == "BMP_HealStaff");
        Assert.Same(ZNetScene.instance.GetPrefab("forge").GetComponent<CraftingStation>(), recipe.m_craftingStation);
        Assert.Equal(4, recipe.m_minStationLevel);
        Assert.Equal(new[] { ("AncientSeed", 10, 0), ("Guck", 16, 8), ("Iron", 12, 6), ("ElderBark", 10, 5) },
            recipe.m_resources.Select(r => (r.m_resItem.name, r.m_amount, r.m_amountPerLevel)));
        // Every registered recipe needs at least one resource.
        Assert.DoesNotContain(ObjectDB.instance.m_recipes, r => r.m_resources.Length == 0);
        Assert.NotNull(ZNetScene.instance.GetPrefab("BMP_EikthyrsStaff_Lightning_AOE"));
        Assert.NotNull(ZNetScene.instance.GetPrefab("BMP_HealStaff"));
    }

    [Fact]
    public void SettingsEditedInTheFileAreReadAtStartWithinTheirRange()
    {
        // The fixture wrote 9 for Velocity Multiplier and "G + LeftShift" for the unsummon key.
        // The 9 comes back as 5, so the value is held inside its range.
        Assert.Equal(5f, Plugin._magicVelocity.Value);
        Assert.Equal(KeyCode.G, Plugin._unSummonKey.Value.MainKey);
        Assert.Equal(1f, ConfigSetup._dvergrBeltBonus.Value);
    }

    [Fact]
    public void OnlyTheHotkeyIsLeftOutOfServerSync()
    {
        string settings = File.ReadAllText(GameFixture.ConfigFile);
        Assert.Contains("Hotkey combination to unsummon summons. [Not Synced with Server]", settings);
        Assert.Contains("Base health points of neckzilla. [Synced with Server]", settings);
        // Counting lines shows that the unsummon hotkey is the only setting marked as not synced.
        Assert.Single(settings.Split('\n'), l => l.Contains("[Not Synced with Server]"));
    }

    private static string RunTheStart(string gameDir)
    {
        // Runs Host.dll from the test output folder with the game folder as its argument, and
        // returns everything it printed. A nonzero exit code fails the test.
        ProcessStartInfo start = new("dotnet", $"Host.dll \"{gameDir}\"") { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory };
        using Process host = Process.Start(start);
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        Assert.Equal(0, host.ExitCode);
        return output;
    }

    [Fact]
    public void TheStartLoadsTheNewestPluginAndKeepsItsSettingsFileFromRunToRun()
    {
        string gameDir = Path.Combine(Path.GetTempPath(), "magicplugin-start-" + Guid.NewGuid().ToString("N"));
        string output = RunTheStart(gameDir);
        // The host's output must show version 1.2.1 skipped in favour of 2.2.2.
        Assert.Contains("Skipping [MagicPlugin 1.2.1] because a newer version exists (2.2.2)", output);
        Assert.Contains("Loading [MagicPlugin 2.2.2]", output);

        string settings = Path.Combine(gameDir, "BepInEx", "config", "seltetor.MagicPlugin.cfg");
        // The first run writes Heal Duration as 10. After the file is edited to 99, the second run
        // leaves 30, so the file is kept and the edited value is read back and bounded rather than
        // reset.
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("Heal Duration = 10", "Heal Duration = 99"));
        RunTheStart(gameDir);
        Assert.Contains("Heal Duration = 30", File.ReadAllText(settings));
    }
}
