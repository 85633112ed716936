/*
 * Removes its GameObject on Awake when the device's general LOD is Low.
 */
using UnityEngine;

public sealed class HighLODView : MonoBehaviour
{
    void Awake()
    {
        if (WolfDevice.GeneralLOD == ELODLevel.Low)
        {
            Destroy(gameObject);
        }
    }
}
