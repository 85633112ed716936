/*
 * Runs crossfades between animation states and caps how many can run at once. The cap depends on
 * the animation LOD level. Play starts a fade at once if a slot is free; otherwise it puts the
 * fade in a pending list sorted by priority. Update drops fades that have ended and moves the
 * highest-priority pending fades into the freed slots. Both lists and the per-animation dictionary
 * share the same TransitionData objects, so each animation has at most one transition, either
 * running or pending.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using com.torvinex.wolf.config;

public sealed class AnimationPlayer : MonoBehaviour
{
    /// <summary>
    /// One crossfade request: the Animation component, the state it fades to, the fade time in
    /// seconds and its priority. The same instance sits in one list and in the dictionary at the
    /// same time.
    /// </summary>
    private class TransitionData
    {
        public Animation animation;
        public AnimationState targetState;
        public int priority;
        public float length;

        public TransitionData(Animation anim, AnimationState targetState, float length, int priority)
        {
            this.animation = anim;
            this.targetState = targetState;
            this.length = length;
            this.priority = priority;
        }
    }

    private class TransitionComparer : IComparer<TransitionData>
    {
        //Descending order
        public int Compare(TransitionData x, TransitionData y)
        {
            // Higher priority sorts first. For priorities 5 and 2 this returns 2 - 5 = -3, so the
            // 5 goes ahead of the 2.
            return y.priority - x.priority;
        }
    }

    private const float DEFAULT_TRANSITION_LENGTH = 0.3f;

    public static AnimationPlayer Instance { get; private set; }

    /// <summary>
    /// How many crossfades may run at once. Awake sets it from the LOD level, and it also sizes the
    /// active list and the dictionary.
    /// </summary>
    private int maxTransitions;

    private List<TransitionData> activeTransitions;
    private List<TransitionData> pendingTransitions;
    /// <summary>
    /// Holds every animation that has a running or pending transition. IsPlaying reads it, and
    /// removal checks it first so it can skip scanning the lists when an animation has no
    /// transition.
    /// </summary>
    private Dictionary<Animation, TransitionData> animationToTransition;

    private TransitionComparer comparer = new TransitionComparer();

    private void Awake()
    {
        Instance = this;
        // Config.Shared must already be loaded by the time this object wakes.
        BattleConfig battleConfig = Config.Shared.battleConfig;

        maxTransitions = LODEvaluator.EvaluateAnimation() == ELODLevel.High ? battleConfig.maxTransitionsHighLOD : battleConfig.maxTransitionsLowLOD;
        
        activeTransitions = new List<TransitionData>(maxTransitions);
        pendingTransitions = new List<TransitionData>();
        animationToTransition = new Dictionary<Animation, TransitionData>(maxTransitions);
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    /// <param name="length">If length is 0 then there would not be any transition</param>
    public void Play(Animation anim, string animationName, float length = DEFAULT_TRANSITION_LENGTH, int priority = 0)
    {
        // Any earlier transition for this animation is dropped first, so the newest call wins. For
        // example, with a cap of 2 and two fades running, a third call with length 0.3 goes to the
        // pending list, while a call with length 0 plays at once.
        RemoveAnimationFromTransitions(anim);
        if (length <= 0)
        {
            PlayInstant(anim, animationName);
            return;
        }
        else if (activeTransitions.Count < maxTransitions)
        {
            PlayTransition(new TransitionData(anim, anim[animationName], length, priority));
            return;
        }
        else
        {
            QueueForTransition(anim, animationName, length, priority);
            return;
        }
    }

    public bool IsPlaying(Animation anim, string animationName)
    {
        TransitionData activeTransition;
        if (animationToTransition.TryGetValue(anim, out activeTransition))
        {
            // While a fade is running or pending, the answer comes from its target state rather
            // than from Unity. This way a queued fade already counts as playing its target.
            return activeTransition.targetState == anim[animationName];
        }
        return anim.IsPlaying(animationName);
    }

    public void PlayInstant(Animation anim, string animationName)
    {
        RemoveAnimationFromTransitions(anim);
        anim.Play(animationName);
    }

    private void QueueForTransition(Animation anim, string animationName, float length, int priority)
    {
        RemoveAnimationFromTransitions(anim);
        TransitionData transition = new TransitionData(anim, anim[animationName], length, priority);

        AddByPriority(pendingTransitions, transition);
        // Add cannot meet a duplicate key here, because the removal just above cleared this
        // animation.
        animationToTransition.Add(anim, transition);
    }

    private void PlayTransition(TransitionData transition)
    {
        // Nothing is recorded when the target is missing: anim[animationName] gives no state for
        // an unknown name.
        if (transition.animation == null || transition.targetState == null)
        {
            return;
        }
        // StopAll fades out every other state on this component while the target fades in.
        transition.animation.CrossFade(transition.targetState.name, transition.length, PlayMode.StopAll);
        AddByPriority(activeTransitions, transition);
        animationToTransition[transition.animation] = transition;
    }

    private void Update()
    {
        for (int i = 0; i < activeTransitions.Count; i++)
        {
            TransitionData transition = activeTransitions[i];
            // A weight of 1 means the fade has ended. A disabled target means the state was
            // stopped, for example by a later instant play.
            if (transition.animation == null || transition.targetState == null || transition.targetState.weight == 1 || !transition.targetState.enabled)
            {
                //Animation deleted or transition ended
                if (transition.animation != null)
                {
                    animationToTransition.Remove(transition.animation);    
                }
                activeTransitions.RemoveAt(i);
                // Stepping back keeps the next element from being skipped after RemoveAt shifts
                // the list.
                i--;
            }
        }

        // Fills the freed slots in priority order. Each pop shrinks the pending list, so the loop
        // always ends.
        while (activeTransitions.Count < maxTransitions && pendingTransitions.Count > 0)
        {
            TransitionData transition = PopNextPendingTransition();
            if (transition != null)
            {
                PlayTransition(transition);
            }
        }
    }

    private TransitionData PopNextPendingTransition()
    {
        TransitionData transition = null;
        // Every pass reads index 0, because i-- and i++ cancel out and RemoveAt shifts the list.
        // Entries whose animation was destroyed are thrown away. If all of them are gone, the last
        // one removed is returned, and PlayTransition ignores it.
        for (int i = 0; i < pendingTransitions.Count; i--, i++)
        {
            transition = pendingTransitions[i];
            pendingTransitions.RemoveAt(i);
            if (transition.animation != null)
            {
                break;
            }
        }
        return transition;
    }

    private void AddByPriority(List<TransitionData> list, TransitionData transition)
    {
        int index = list.BinarySearch(transition, comparer);
        // BinarySearch returns the complement of the insertion point when no equal entry exists.
        // An entry of equal priority is placed at the index that the search finds.
        index = index >= 0 ? index : ~index;
        list.Insert(index, transition);
    }

    private void RemoveAnimationFromTransitions(Animation anim)
    {
        if (animationToTransition.ContainsKey(anim))
        {
            // Both lists are scanned because the dictionary does not record which list holds the
            // entry.
            activeTransitions.RemoveAll((TransitionData t) => { return t.animation == anim; });
            pendingTransitions.RemoveAll((TransitionData t) => { return t.animation == anim; });
            animationToTransition.Remove(anim);
        }
    }

    private int CompareTransitions(TransitionData l, TransitionData r)
    {
        return l.priority - r.priority;
    }
}
