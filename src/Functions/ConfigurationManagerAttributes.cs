/*
 * Holds an optional flag for showing a range setting as a percentage.
 */
using JetBrains.Annotations;

namespace MagicPlugin.Functions
{
  public class ConfigurationManagerAttributes
  {
    [UsedImplicitly] public bool? ShowRangeAsPercent;
  }
}
