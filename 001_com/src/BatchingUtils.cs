/*
 * Moves each ParticleSystem under root, root included, whose renderer's shared material has
 * RenderType tag "Batched" onto the "foreground" layer. Other particle systems keep their layer.
 */
using UnityEngine;

public static class BatchingUtils
{
    public static void TakeParticleSystemsToForeground(GameObject root)
    {
        var particles = root.GetComponentsInChildren<ParticleSystem>();
        foreach(var particle in particles)
        {
            if(particle.GetComponent<Renderer>().sharedMaterial && particle.GetComponent<Renderer>().sharedMaterial.GetTag("RenderType", false) == "Batched")
            {
                particle.gameObject.layer = LayerMask.NameToLayer("foreground");
            }
        }
    }
}
