/*
 * On Start swaps the serialized renderer's shared material for lowLodMaterial, unless
 * WolfDevice.ShouldBatchWalls is set or either reference is missing.
 */
using UnityEngine;

public class LowLODMaterialSwitcher : MonoBehaviour
{
    [SerializeField]
    MeshRenderer renderer;

    [SerializeField]
    Material lowLodMaterial;

    void Start()
    {
        if (!WolfDevice.ShouldBatchWalls) //don't want to change wall materials while batching
            if (renderer != null && lowLodMaterial != null)
            {
                renderer.sharedMaterial = lowLodMaterial;
            }
    }
}
