/*
 * Lets a particle effect fade out instead of vanishing. StopEmitters turns emission off,
 * optionally spawns SpawnAtEnd, and schedules a release after DestroyInSecs, which Update checks
 * each frame. FadeOrDestroy is the entry point for any object: without a VFXFadeOut, the object is
 * released to its pool or destroyed at once.
 */
using UnityEngine;

public class VFXFadeOut : MonoBehaviour
{
    public GameObject SpawnAtEnd;
    public float DestroyInSecs = 5f;
    
    /// <summary>
    /// Positive while a release is pending and -1 when none is; OnDisable clears it, so a disabled
    /// object starts with no release pending.
    /// </summary>
    private float releaseTime = -1f;
    
    void OnDisable()
    {
        this.releaseTime = -1f;
    }
    
    public void StopEmitters()
    {
        // While a release is pending, further calls do nothing.
        if (this.releaseTime > 0f)
        {
            return;
        }

        var emitters = GetComponentsInChildren<ParticleSystem>();
        foreach (var emitter in emitters)
        {
            emitter.enableEmission = false;
        }

        if (SpawnAtEnd)
        {
            var t = this.transform;
            var impactGO = Object.Instantiate(this.SpawnAtEnd, t.position, t.rotation) as GameObject;
            impactGO.transform.parent = t.parent;
        }
                
        // An inactive object or a disabled component would never run Update, so it is released at
        // once instead of being scheduled.
        if (this && this.gameObject)
        {
            if (this.gameObject.activeSelf && this.enabled)
            {
                this.releaseTime = Time.time + this.DestroyInSecs;
            }
            else 
            {
                ReleaseOrDestroy(this.gameObject);
            }
        }
    }

    void Update()
    { 
        if (this.releaseTime > 0f && Time.time >= this.releaseTime)
        {
            ReleaseOrDestroy(this.gameObject);
        }
    }
    
    public static void FadeOrDestroy(GameObject go, float fadeOutTime = -1f)
    {
        if (go == null) return;

        var emitter = go.GetComponent<VFXFadeOut>();
        
        if (emitter)
        {
            if (fadeOutTime >= 0f)
            {
                emitter.DestroyInSecs = fadeOutTime;
            }

            emitter.StopEmitters();

            // Destroy all mesh renderers
            var meshrenderers = go.GetComponentsInChildren<MeshRenderer>();
            foreach (var mr in meshrenderers)
            {
                // Child mesh objects are destroyed immediately while the particles fade; a
                // renderer on go itself is kept.
                if (mr.gameObject == go) continue;
                GameObject.Destroy(mr.gameObject);
            }
            
        }
        else
        {
            ReleaseOrDestroy(go);
        }
    }
    
    private static void ReleaseOrDestroy(GameObject go)
    {
        // Objects with a PooledObject go back to their pool; all others are destroyed.
        var pooled = go.GetComponent<PooledObject>();
        if (pooled != null)
        {
            pooled.Release();
        }
        else
        {
            UnityEngine.Object.Destroy(go);
        }
    }
}
