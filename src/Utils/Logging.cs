namespace MagicPlugin.Utils;

/// <summary>
/// The plug-in's log, written through its log source (MPPlugin.MagicPluginLogger).
/// </summary>
internal static class Logging
{
    public static void LogDebug(string message) => MPPlugin.MagicPluginLogger.LogDebug(message);

    public static void LogInfo(string message) => MPPlugin.MagicPluginLogger.LogInfo(message);

    public static void LogWarning(string message) => MPPlugin.MagicPluginLogger.LogWarning(message);
}
