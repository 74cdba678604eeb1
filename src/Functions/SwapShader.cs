/*
 * Rebinds every material on the object and its children, inactive ones included, that uses the
 * "Custom/Creature" shader to the shader of that name returned by Shader.Find. It edits the shared
 * materials rather than per-renderer copies.
 */
using UnityEngine;

namespace MagicPlugin.Functions
{
    public static class SwapShader
    {
        public static void Swap(GameObject gameObject)
        {
            foreach (var renderComponent in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                if (renderComponent == null)
                {
                    continue;
                }

                // sharedMaterials can contain empty slots, which is why each material is checked
                // for null.
                foreach (Material material in renderComponent.sharedMaterials)
                {
                    if (material == null)
                    {
                        continue;
                    }

                    if (material.shader.name == "Custom/Creature")
                    {
                        material.shader = Shader.Find("Custom/Creature");
                    }
                }
            }
        }
    }
}
