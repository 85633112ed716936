/*
 * Hands its object to VFXFadeOut.FadeOrDestroy once a deadline passes; each enable resets the
 * deadline to DestroyInSecs from now, and OverrideDestroyTime can replace it.
 */
using UnityEngine;

public class VFXAutoReleaser : MonoBehaviour
{
    public float DestroyInSecs = 1.5f;
    public float FadeOutTime = -1f;
    
    private VFXFadeOut vfxFadeOut;

    private float releaseTime;

    public void OverrideDestroyTime(float destroyInSecs, float fadeOutTime)
    {
        this.releaseTime = Time.time + destroyInSecs;
        this.FadeOutTime = fadeOutTime;
    }

    void OnEnable()
    {
        this.OverrideDestroyTime(this.DestroyInSecs, this.FadeOutTime);
    }

    void Update()
    {
        if(Time.time >= this.releaseTime)
        {
            // Called again each frame while the object stays enabled past the deadline.
            VFXFadeOut.FadeOrDestroy(this.gameObject, -1f);
        }
    }
}
