using System;
using com.torvinex.wolf.config;
using UnityEngine;
using Random = System.Random;

#if MANA_REPEATS // repeats IManaParticleAnimator.cs, which is built
/// <summary>
/// Useful for Libraries that are animating spell cast particles.  There can only be one animator at a single time, set in ManaAnimator.
/// Often a temporary storage that is unuseful when an ability is returned or finished.
/// </summary>
public interface IManaParticleAnimator
{
    void ReleaseManaElement(ManaElement fish);
}
#endif

/// <summary>
/// A mana particle that at most one IManaParticleAnimator drives at a time. It may also be
/// connected to a bar slot.
/// </summary>
public class ManaElement : MonoBehaviour
{
    public Vector3 StartPointWorld;
    public Vector2 StartPointUI;

    public float Progress;

    public float Rotation;

    /// <summary>
    /// When exploding in circles, it's useful to make sure they explode a fair amount apart.  The lower the radius, 
    /// the closer they are together.  This multiplier keeps them closer together and prevents huge random jumps when
    /// there are only a few mana elements.
    /// </summary>
    public float RadiusMultiplier;

    public int Index;

    public Vector2[] path;
    GameObject ManaParticle;

    // Only true if this was created with the cast of a spell.
    public bool InHand = false;

    public ManaSlot ManaSlot;

    // Turned on and off dynamically by Libraries.
    public IManaParticleAnimator ManaAnimator { get; private set; }

    private ParticleRenderer[] particleRenderers;

    private void Awake()
    {
        particleRenderers = gameObject.GetComponentsInChildren<ParticleRenderer>();
    }

    void OnDestroy()
    {
        // Frees the slot so the bar does not keep pointing at a destroyed element.
        if (ManaSlot)
        {
            ManaSlot.DisconnectManaElement();
        }
    }

    public bool IsManaAnimator(IManaParticleAnimator animator)
    {
        return ManaAnimator == animator;
    }

    public void SetNewAnimator(IManaParticleAnimator animator)
    {
        // The old owner is told first so it can drop the element from its own bookkeeping.
        if (ManaAnimator != null)
        {
            ManaAnimator.ReleaseManaElement(this);
        }
        ManaAnimator = animator;
    }

    public void DecayRenderers(float decay = 0.75f)
    {
        foreach (var renderer in particleRenderers)
        {
            // Compounds on each call. At the default 0.75, three calls leave about 42% of the
            // size.
            renderer.maxParticleSize *= decay;
        }
    }

    public void ResetProgress()
    {
        Progress = 0;
    }

    public void CaptureStartPoint()
    {
        StartPointUI = new Vector2(transform.position.x, transform.position.y);
    }

    public void RemoveFromSlot()
    {
        if (ManaSlot)
        {
            ManaSlot.DisconnectManaElement();
        }
    }
}
