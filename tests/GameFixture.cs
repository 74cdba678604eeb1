using System;
using System.IO;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MagicPlugin.Tests;

/// <summary>
/// Loads the plug-ins once for the whole run through the host's loader, into a fresh game folder
/// whose settings file holds values edited by hand after an earlier start, then wakes the game.
/// </summary>
public class GameFixture
{
    public static readonly string GameDir = Path.Combine(Path.GetTempPath(), "magicplugin-tests-" + Guid.NewGuid().ToString("N"));
    public static readonly string ConfigFile = Path.Combine(GameDir, "BepInEx", "config", "seltetor.MagicPlugin.cfg");

    public GameFixture()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
        File.WriteAllText(ConfigFile, "[2- General]\nVelocity Multiplier = 9\nUnsummon Key = G + LeftShift\n");
        Loader.LoadPlugins(GameDir);
        Loader.WakeGame();
    }
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
