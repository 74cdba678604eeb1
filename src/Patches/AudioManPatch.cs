/*
 * Hooks AudioMan.Awake with a postfix so that PrefabsSetup.AudioPatch runs on every audio manager
 * as it wakes.
 */
using HarmonyLib;
using MagicPlugin.Functions;

namespace MagicPlugin.Patches;

[HarmonyPatch(typeof(AudioMan), "Awake")]
public class AudioManPatch
{
    [HarmonyPostfix]
    public static void Postfix(AudioMan __instance)
    {
        PrefabsSetup.AudioPatch(__instance);
    }
}
