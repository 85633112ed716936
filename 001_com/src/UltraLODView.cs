/*
 * Destroys its whole game object on Awake unless WolfDevice.IsUltraLOD is set.
 */
using UnityEngine;

public sealed class UltraLODView : MonoBehaviour
{
    void Awake()
    {
        if (!WolfDevice.IsUltraLOD)
        {
            Destroy(this.gameObject);
        }
    }
}
