using UnityEngine;

namespace MagicPlugin.Functions;

public static class SummonHelper
{
    /// <summary>
    /// Creates the container that cloned prefabs are parented to. It is inactive, so clones under
    /// it do not wake, and it is kept across scene loads.
    /// </summary>
    public static void CloneContainerInit()
    {
        Plugin._PrefabContainer = new GameObject("BMP_PrefabContainer");
        Plugin._PrefabContainer.SetActive(false);
        Object.DontDestroyOnLoad(Plugin._PrefabContainer);
    }
}
