/*
 * Destroys its GameObject once Delay has run out and the ParticleSystem has no live particles, or
 * at once if there is no ParticleSystem.
 */
using UnityEngine;

public class DestroyOnParticleEnd : MonoBehaviour
{
    ParticleSystem particles;

    public float Delay = 0.5f;

    private void Start()
    {
        particles = GetComponent<ParticleSystem>();
    }

    private void LateUpdate()
    {
        if (particles == null || (Delay <= 0 && particles.particleCount == 0))
        {
            Object.Destroy(this.gameObject);
        }
        else
        {
            // Delay keeps falling below zero while particles remain.
            this.Delay -= Time.deltaTime;
        }
    }
}
