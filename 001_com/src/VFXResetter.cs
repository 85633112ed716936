/*
 * Caches child particle systems once in Awake and restarts each from time zero whenever the object
 * is enabled.
 */
using UnityEngine;

public sealed class VFXResetter : MonoBehaviour
{
    private ParticleSystem[] emitters;

    void Awake()
    {
        this.emitters = this.GetComponentsInChildren<ParticleSystem>();
    }

    void OnEnable()
    {
        foreach (var emitter in this.emitters)
        {
            // Skips systems destroyed after Awake cached them.
            if (emitter != null)
            {
                emitter.time = 0.0f;
                emitter.Play();
            }
        }
    }
}
