/*
 * Drives the on-screen model of a troop entity from its simulated state. Awake caches clip states,
 * the weapon, the shadow and the base scale, and OnInit then resets per-spawn state and subscribes
 * to pause, attack and animation-change events, which OnRelease unsubscribes. Each Update eases
 * the transform toward the entity's projected position and smooths its facing once spawning ends.
 * When the entity's top-most animation changes or is invalidated, Update routes it through
 * TryPlay, which tracks the current clip name and can play a "_start" intro before the main clip.
 * OnKilled plays a death clip or a tilt-over fallback and can schedule moving the model off
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
using AbilityAnimationType = com.torvinex.wolf.config.AbilityAnimationType;

public sealed class TroopViewComponent : ViewComponent
{
    private const string AnimationNameIdle = "idle";
    private const string AnimationNameTravelSlow = "walk";
    private const string AnimationNameTravel = "run";
    private const string AnimationNameTravelFast = "run2";
    private const string AnimationNameShuffle = "shuffle";
    private const string AnimationNameSpawn = "spawn";
    private const string AnimationNameDeath = "death";
    private const string AnimationNameAttack = "attack";
    private const string AnimationNameSecondAttack = "skill";
    /// <summary>
    /// Maps ability animation types to clip names on the model. Travel is absent because Update
    /// sends it to PlayTravelAnimation, and a type missing from the map plays nothing in Update's
    /// default branch.
    /// </summary>
    private static readonly Dictionary<AbilityAnimationType, string> AbilityAnimationToName =
        new Dictionary<AbilityAnimationType, string>
        {
            { AbilityAnimationType.Attack,          AnimationNameAttack      },
            { AbilityAnimationType.SecondaryAttack, AnimationNameSecondAttack},
            { AbilityAnimationType.Idle,            AnimationNameIdle        },
            { AbilityAnimationType.Celebrate,       "victory"                },
            { AbilityAnimationType.Prey,            "pray"                   },
            { AbilityAnimationType.Talk,            "talk"                   },
            { AbilityAnimationType.Yawn,            "yawn"                   },
            { AbilityAnimationType.Sleep,           "sleeping"               },
            { AbilityAnimationType.Awake,           "wake"                   },
        };

    /// <summary>
    /// A negative value defers to the troop template's deathRemovalDelay in OnKilled; zero or more
    /// overrides it.
    /// </summary>
    [SerializeField] private float destroyDelayOnDeath = -1f;

    [SerializeField] private Transform scaleNode;
    [SerializeField] private Animation modelAnimation;
    [SerializeField] private GameObject destroyEffectOverlay;
    [SerializeField] private Transform headNode;
    [SerializeField] private Transform weaponNode;
    /// <summary>
    /// Fraction of the remaining position gap closed each frame in Update; with 0.25, a 4-unit gap
    /// shrinks to 3 units on the next frame.
    /// </summary>
    [SerializeField] private float LerpFallbackFactor = .25f;
    /// <summary>
    /// Lerp fraction used each frame to blend the shown facing toward the entity's facing.
    /// </summary>
    [SerializeField] private float LerpRotationFactor = .25f;
    
    /// <summary>
    /// Awake picks up child transforms whose names end with these suffixes as the weapon and the
    /// shadow.
    /// </summary>
    private string SUFFIX_WEAPON = "_weapon01";
    private string SUFFIX_SHADOW = "Shadow";
    
    /// <summary>
    /// Filled in Awake; the attack and death arrays hold every clip whose name starts with that
    /// prefix, so one can be chosen at random.
    /// </summary>
    private AnimationState[] attackAnimations;
    private AnimationState[] deathAnimations;
    private AnimationState travelAnimation;
    private AnimationState travelFastAnimation;
    private AnimationState travelSlowAnimation;
    /// <summary>
    /// Template factor for travel clip speed, set on each OnInit.
    /// </summary>
    private float walkPlaybackSpeed = 1f;
    /// <summary>
    /// True from OnInit until the entity is no longer busy with its abilities; while it is true,
    /// Update does not change the facing.
    /// </summary>
    private bool spawningState;
    private Vector3 originalScale;
    private Vector3 originalWeaponScale;

    private Transform Transform;
    private GameObject shadow;
    private Transform weapon;

    /// <summary>
    /// Cross-fade duration in seconds from the troop template; TryPlay passes its tenths, floored,
    /// to WorldViewFilter.TryTrigger.
    /// </summary>
    private float transitionLength;

    // States
    private Vector3 currentFacing;
    private AbilityAnimationType currentAnimation;
    /// <summary>
    /// Name of the clip last started by TryPlay; used to skip replaying the same clip and to
    /// restart it in OnEnable.
    /// </summary>
    private string currentAnimationString;
    /// <summary>
    /// Set by the entity's LastAnimationChanged event so Update re-evaluates the animation even
    /// when the top-most type is unchanged; it starts true so the first Update picks a clip.
    /// </summary>
    private bool animationInvalided = true;
    private bool deathPlayed;
    /// <summary>
    /// Records whether a pause actually stopped playing clips, so that unpausing re-enables the
    /// Animation only in that case.
    /// </summary>
    private bool wasAnimationPaused;
    /// <summary>
    /// Time.time of the last damaging hit that passed the 0.33-second throttle in
    /// HandleReceivedAttack.
    /// </summary>
    private float lastReceivedAttackTime;

    public override bool Removable
    {
        get
        {
            // True when no entity is bound or the entity is still alive; false once a bound entity
            // has died.
            return Entity == null || Entity.Status.Alive;
        }
    }

    void Awake()
    {
        // Falls back to the first Animation found in the children when none was assigned in the
        // inspector.
        if (modelAnimation == null)
        {
            modelAnimation = GetComponentInChildren<Animation>();
        }

        Transform = transform;

        if (modelAnimation != null)
        {
            // With automatic play off, clips start only through the Play and CrossFade calls in
            // this component.
            modelAnimation.playAutomatically = false;
            travelAnimation = modelAnimation[AnimationNameTravel];
            travelFastAnimation = modelAnimation[AnimationNameTravelFast];
            travelSlowAnimation = modelAnimation[AnimationNameTravelSlow];
            deathAnimations = FindAnimationsWithPrefix(modelAnimation, AnimationNameDeath);
            attackAnimations = FindAnimationsWithPrefix(modelAnimation, AnimationNameAttack);
            // The Animation indexer yields null for a missing clip, and these checks skip it;
            // ClampForever holds a travel clip on its last frame instead of stopping it.
            if (travelAnimation) travelAnimation.wrapMode = WrapMode.ClampForever;
            if (travelFastAnimation) travelFastAnimation.wrapMode = WrapMode.ClampForever;
            if (travelSlowAnimation) travelSlowAnimation.wrapMode = WrapMode.ClampForever;
        }
        else 
        {
            Debug.Log("Animation not found", this);
        }

        if (scaleNode == null)
        {
            scaleNode = transform;
        }

        // The base scale is captured once so that OnInit applies the template scale factor to it
        // rather than to an already scaled value.
        originalScale = scaleNode.localScale;

        var transforms = GetComponentsInChildren<Transform>();
        // If several children match a suffix, the last one found wins; a name that matches the
        // weapon suffix is not tested against the shadow suffix.
        foreach (var transform in transforms)
        {
            if (transform.name.EndsWith(SUFFIX_WEAPON))
            {
                weapon = transform;
            }
            else if (transform.name.EndsWith(SUFFIX_SHADOW))
            {
                shadow = transform.gameObject;
            }
        }
        if (weapon != null)
        {
            originalWeaponScale = weapon.localScale;
        }
    }

    /// <summary>
    /// Binds the view to its entity: it resets the death, pause and spawn flags and restores the
    /// weapon scale and the shadow that OnKilled changed.
    /// </summary>
    public override void OnInit()
    {
        spawningState = true;
        deathPlayed = false;
        wasAnimationPaused = false;
        if (modelAnimation != null)
        {
            modelAnimation.enabled = true;
        }
        if (weapon != null)
        {
            weapon.localScale = originalWeaponScale;
        }
        if (shadow != null)
        {
            shadow.SetActive(true);
        }

        // OnInit needs a bound entity, because Entity is dereferenced here and in the event
        // subscriptions before the null check below.
        var troopTemplate = Entity.TemplateAsTroop;
        if (troopTemplate.view != null)
        {
            transitionLength = troopTemplate.view.transitionLength;
            walkPlaybackSpeed = troopTemplate.view.walkPlaybackSpeed;
            scaleNode.localScale = originalScale * troopTemplate.view.scaleFactor;
            if (shadow)
            {
                // Lowers the shadow by the troop's flight height, in the shadow's local space.
                shadow.transform.Translate(0f, -troopTemplate.flightHeight, 0f);

                var s = shadow.GetComponent<SpriteRenderer>();
                if (s)
                {
                    s.material = BuildingViewComponent.GetSharedSpriteMaterial();
                    // Sorting order -1 draws the shadow behind sprites at order 0 on the same
                    // layer.
                    s.sortingOrder = -1;
                }
            }
        }

        if (modelAnimation != null && modelAnimation[AnimationNameSpawn] != null)
        {
            modelAnimation.Play(AnimationNameSpawn);
        }

        Entity.World.PauseChanged += HandlePauseChanged;
        // The hit handler is attached only while the battle-effects feature is on; removing a
        // handler that was never added, as OnRelease may do, has no effect.
        if (GameFeatures.Instance.Display_BattleEffects)
        {
            Entity.Status.ReceivedAttack += HandleReceivedAttack;
        }

        if (Entity != null)
        {
            // Position and facing snap at once, so the first Update does not ease in from wherever
            // the object was before.
            Transform.position = Entity.ProjectedViewPosition;
            currentFacing = Entity.Position.Facing;
            Transform.rotation = Quaternion.LookRotation(TileViewUtils.ModelToView(currentFacing));
            Entity.Status.LastAnimationChanged += HandleAnimationUpdated;
        }
    }

    /// <summary>
    /// Detaches the handlers OnInit attached, but only while an entity is still bound.
    /// </summary>
    public override void OnRelease()
    {
        base.OnRelease();

        if (Entity != null)
        {
            Entity.Status.ReceivedAttack -= HandleReceivedAttack;
            Entity.World.PauseChanged -= HandlePauseChanged;
            Entity.Status.LastAnimationChanged -= HandleAnimationUpdated;
        }
    }

    private void HandleAnimationUpdated(EntityStatus status)
    {
        animationInvalided = true;
    }

    void Update()
    {
        // Movement, facing and animation stop updating once death has played, once the entity is
        // removed, and while the world is paused.
        if (Entity != null && !deathPlayed && !Entity.IsRemoved && !Entity.World.Paused)
        {
            Vector3 position = Entity.ProjectedViewPosition;
            Vector3 deltaPosition = position - Transform.position;
            
            // The squared length is compared, so 25 means 5 units. Inside that range the model
            // moves LerpFallbackFactor of the gap: a 2-unit gap with 0.25 moves 0.5 units.
            if (deltaPosition.sqrMagnitude <= 25f) // If it's lagging by more than 5 units, snap
            {
                Transform.position += deltaPosition * LerpFallbackFactor;
            }
            else
            {
                Transform.position = position;
            }
            // The shadow is shown only while the projected height lies strictly between -0.5 and
            // 5.
            GameObjectUtils.SetActiveIfExists(shadow, position.y < 5 && position.y > -0.5f);

            if (!spawningState)
            {
                Vector3 newFacing = Entity.Position.Facing;
                // A negative dot product means the new facing points more than 90 degrees away
                // from the current one.
                var dot = Vector3.Dot(newFacing, currentFacing);
                if (dot < 0f)
                {
                    // For such a turn, x is shifted by y times the sign, then y by the already
                    // shifted x times the sign, moving the target off the straight line; lerping
                    // between near-opposite vectors would otherwise pass close to zero length.
                    var angle = Mathf.Atan2(newFacing.x - currentFacing.x, newFacing.y - currentFacing.y);
                    var sign = Mathf.Sign(angle) * (newFacing.y < 0 ? 1 : -1);
                    newFacing.x += newFacing.y * sign;
                    newFacing.y += newFacing.x * sign;
                }
                // Blends toward the target and renormalizes, since a lerp between two unit vectors
                // is generally shorter than unit length.
                currentFacing = Vector3.Lerp(currentFacing, newFacing, LerpRotationFactor).normalized;
                Transform.rotation = Quaternion.LookRotation(TileViewUtils.ModelToView(currentFacing));
            }
            else
            {
                // Spawning ends on the first frame the entity is not busy with its abilities.
                if (!Entity.Status.BusyFor(Entity.Abilities))
                {
                    spawningState = false;
                }
            }

            if (modelAnimation != null)
            {
                var animation = Entity.Status.TopMostAnimation;
                // currentAnimation is only updated at the end of this block, so each branch can
                // still tell a new type from a mere invalidation.
                if (currentAnimation != animation || animationInvalided)
                {
                    animationInvalided = false;
                    switch (animation)
                    {
                        case AbilityAnimationType.Attack:
                        {
                            // An attack always restarts a random attack clip, so repeated attacks
                            // of the same type replay each time the status invalidates.
                            TryPlayRandom(attackAnimations, reset: true, playSound: true);
                            break;
                        }

                        case AbilityAnimationType.Travel:
                        {
                            // Travel restarts only when the type changes, so an invalidation alone
                            // neither resets the walk cycle nor recomputes its speed.
                            if (currentAnimation != animation)
                            {
                                PlayTravelAnimation();
                            }
                            break;
                        }

                        case AbilityAnimationType.Celebrate:
                        {
                            if (modelAnimation)
                            {
                                var prefix = AbilityAnimationToName[AbilityAnimationType.Celebrate];
                                var celebShuffles = new List<AnimationState>();
                                // Gathers every celebrate variant by prefix and leaves out
                                // "_start" intro clips, since TryPlay queues those itself.
                                foreach (AnimationState clip in modelAnimation)
                                {
                                    if (clip.name.StartsWith(prefix) && !clip.name.EndsWith("_start"))
                                    {
                                        celebShuffles.Add(clip);
                                    }
                                }
                                if (celebShuffles.Count > 0)
                                {
                                    TryPlay(celebShuffles[UnityEngine.Random.Range(0, celebShuffles.Count)].name, playSound: true);
                                }
                                else
                                {
                                    // With no celebrate clips, idle plays instead; it is reset
                                    // only if the type has just changed.
                                    TryPlay(AnimationNameIdle, reset: currentAnimation != animation, playSound: true);
                                }
                            }
                            break;
                        }

                        default:
                        {
                            string name = null;
                            // Types missing from the map, and names the model has no clip for,
                            // leave the current clip running.
                            if (AbilityAnimationToName.TryGetValue(animation, out name))
                            {
                                TryPlay(name, reset: currentAnimation != animation, playSound: true);
                            }
                            break;
                        }
                    }
                    currentAnimation = animation;
                }
            }
        }
    }

    /// <summary>
    /// Disabling the component freezes the playing clips, and whether it was playing is recorded
    /// to resume only those that were.
    /// </summary>
    private void HandlePauseChanged(bool paused)
    {
        if (modelAnimation)
        {
            if (paused)
            {
                if (modelAnimation.isPlaying)
                {
                    wasAnimationPaused = true;
                    modelAnimation.enabled = false;
                }
                else
                {
                    // Cleared so that an unpause after a pause taken while nothing was playing
                    // leaves the Animation as it is.
                    wasAnimationPaused = false;
                }
            }
            else if (wasAnimationPaused)
            {
                modelAnimation.enabled = true;
            }
        }
    }
    
    /// <summary>
    /// Used when the model has no death clip. It stops all clips, then tilts the model about its
    /// negative local x axis by 5 degrees per frame, over 18 frames, reaching 85 degrees.
    /// </summary>
    IEnumerator FallbackDeath()
    {
        if (modelAnimation != null)
        {
            modelAnimation.Stop();
        }
        
        // Skipped when the model's up axis is already nearly horizontal or points downward.
        if (Transform.up.y > .1f)
        {
            var angle = Transform.localRotation;
            for (int amount = 0; amount < 90; amount += 5)
            {
                Transform.localRotation = angle * Quaternion.AngleAxis(amount, new Vector3(-1, 0, 0));
                yield return null;
            }
        }
    }
    
    /// <summary>
    /// Hides the shadow and shrinks the weapon instead of deactivating it, and OnInit restores
    /// both. Because of the deathPlayed guard, a second call only repeats this hiding.
    /// </summary>
    public override void OnKilled()
    {
        base.OnKilled();
        
        if (shadow != null)
        {
            shadow.SetActive(false);
        }
        
        if (weapon != null)
        {
            // float.Epsilon is the smallest positive float, which leaves the weapon effectively
            // invisible.
            weapon.localScale = Vector3.one * float.Epsilon;
        }
        
        if (!deathPlayed)
        {
            if (deathAnimations != null && deathAnimations.Length > 0)
            {
                TryPlay(PickRandom(deathAnimations).name, reset: true);
            }
            else
            {
                StartCoroutine(FallbackDeath());
            }

            // The serialized delay wins when it is zero or more. Otherwise the template delay
            // applies only when it is positive, and with neither, no removal is scheduled.
            if (this.destroyDelayOnDeath >= 0f)
            {
                StartCoroutine(this.DestroyDelayed(delay: this.destroyDelayOnDeath));
            }
            else
            {
                var view = Entity.TemplateAsTroop.view;
                if (view != null && view.deathRemovalDelay > 0f)
                {
                    StartCoroutine(this.DestroyDelayed(delay: view.deathRemovalDelay));
                }
            }

            // Also stops Update from moving or re-animating the dead model.
            deathPlayed = true;
        }
    }

    /// <summary>
    /// After the delay, spawns the template's removal overlay, or else the serialized effect
    /// prefab, at the current position, then parks the model at the off-screen location instead of
    /// destroying it.
    /// </summary>
    IEnumerator DestroyDelayed(float delay)
    {
        yield return new WaitForSeconds(delay);
        var tv = Entity.TemplateAsTroop.view;
        if (tv != null && tv.deathRemovalOverlay != null)
        {
            EntityModelFactory.Instance.GetModelForAsset(tv.deathRemovalOverlay, EntityTag.Global, this.transform.position);
        } 
        else if (this.destroyEffectOverlay)
        {
            var t = this.transform;
            UnityEngine.Object.Instantiate(this.destroyEffectOverlay, t.position, t.rotation);
        }
        Transform.position = Constants.OFFSCREEN_LOCATION;
    }

    void HandleReceivedAttack(EntityStatus status, AttackData attackData)
    {
        // Only damaging hits spawn an effect, at most one per 0.33 seconds per troop: after a hit
        // at 1.0 s, a hit at 1.2 s is ignored.
        if (attackData.Damage > 0f)
        {
            float now = Time.time;
            if (now - lastReceivedAttackTime <= 0.33f)
            {
                return;
            }
            // The timestamp advances even when the filter below declines, so the throttle counts
            // attempts, not shown effects.
            lastReceivedAttackTime = now;
            
            var damageAsset = Config.Shared.globals.troopDamage;
            // The effect spawns only when the asset exists and WorldViewFilter allows an Attacked
            // trigger; it is placed at the attack position and attached to this troop.
            if (damageAsset != null && WorldViewFilter.TryTrigger(WorldVFXType.Attacked, 10))
            {
                var damageModel = EntityModelFactory.Instance.GetModelForAsset(
                    damageAsset, EntityTag.Global,
                    TileViewUtils.ModelToView(attackData.Position));
                
                if (damageModel != null)
                {
                    Attachment.AttachTo(damageModel.gameObject, this.transform);
                }
            }
        }
    }

    /// <summary>
    /// Starts a random clip from the set when a reset is requested or when no clip of the set is
    /// current; an empty set does nothing.
    /// </summary>
    void TryPlayRandom(AnimationState[] animations, bool reset = false, bool playSound = false)
    {
        if (animations.Length <= 0) return;

        // NonePlaying compares names against currentAnimationString, not against the Animation's
        // actual playing state.
        if (reset || NonePlaying(animations))
        {
            var animationName = PickRandom(animations).name;
            TryPlay(animationName, reset, playSound);
        }
    }

    /// <summary>
    /// Picks fast run when the speed multiplier is 1.25 or more and slow walk when it is 0.6 or
    /// less, each only if the model has that clip, and plain run otherwise. The run state's speed
    /// is walkPlaybackSpeed times WalkSpeed clamped to 0..1, for example 1 x 0.8 = 0.8, scaled by
    /// 0.7 for fast and by 2 for slow.
    /// </summary>
    void PlayTravelAnimation()
    {
        if (travelAnimation != null)
        {
            var navigation = Entity.Navigation;
            float speedMultiplier = navigation.WalkSpeedMultiplier;
            float walkSpeed = Mathf.Clamp01(navigation.WalkSpeed);
            float walkSpeedMul = walkPlaybackSpeed * walkSpeed;
            if (speedMultiplier >= 1.25f && travelFastAnimation != null)
            {
                travelAnimation.normalizedSpeed = walkSpeedMul * .7f;
                TryPlay(AnimationNameTravelFast);
            }
            else if (speedMultiplier <= .6f && travelSlowAnimation != null)
            {
                travelAnimation.normalizedSpeed = walkSpeedMul * 2f;
                TryPlay(AnimationNameTravelSlow);
            }
            else
            {
                travelAnimation.normalizedSpeed = walkSpeedMul;
                TryPlay(AnimationNameTravel);
            }
        }
    }

    bool TryPlayFirstValid(params string[] animationNames)
    {
        return animationNames.Any(name => TryPlay(name));
    }

    /// <summary>
    /// Starts a clip unless it is already current and no reset is requested. If a
    /// "&lt;name&gt;_start" clip exists, the intro is played first and the main clip is queued
    /// after it; otherwise a reset of the current clip rewinds it, and a new clip starts directly.
    /// Returns whether the name was already current before the call, not whether anything started.
    /// </summary>
    bool TryPlay(string animationName, bool reset = false, bool playSound = false)
    {
        if(modelAnimation == null)
        {
            return false;
        }
        bool animAlreadyPlaying = currentAnimationString == animationName;
        if (!animAlreadyPlaying || reset)
        {
            // A name with no clip leaves currentAnimationString unchanged, but the sound below is
            // still posted when requested.
            AnimationClip clip = modelAnimation.GetClip(animationName);
            if(clip != null)
            {
                currentAnimationString = animationName;
                string startClipName = animationName + "_start";
                if (modelAnimation.GetClip(startClipName) != null)
                {
                    // A cross-fade is used only when WorldViewFilter allows a TransitionCrossFade
                    // with the floored tenths of transitionLength (0.25 s gives 2); otherwise the
                    // switch is instant.
                    if (WorldViewFilter.TryTrigger(WorldVFXType.TransitionCrossFade, Mathf.FloorToInt(transitionLength * 10f)))
                    {
                        modelAnimation.CrossFade(startClipName, transitionLength, PlayMode.StopAll);
                    }
                    else
                    {
                        modelAnimation.Play(animationName, PlayMode.StopAll);
                    }
                    // CompleteOthers starts the main clip once the intro and any other playing
                    // clips have finished.
                    modelAnimation.PlayQueued(animationName, QueueMode.CompleteOthers);
                }
                else if (animAlreadyPlaying)
                {
                    modelAnimation.Rewind(animationName);
                    modelAnimation.Play(animationName);
                }
                else
                {
                    if (WorldViewFilter.TryTrigger(WorldVFXType.TransitionCrossFade, Mathf.FloorToInt(transitionLength * 10f)))
                    {
                        modelAnimation.CrossFade(animationName, transitionLength, PlayMode.StopAll);
                    }
                    else
                    {
                        modelAnimation.Play(animationName, PlayMode.StopAll);
                    }
                }
            }
            if (playSound)
            {
                // The event name is the template's soundKey followed by "_" and the clip name, so
                // "attack" appends "_attack".
                Sound.PostPrefixed(Entity.Template.soundKey, "_" + animationName);
            }
        }
        return animAlreadyPlaying;
    }

    /// <summary>
    /// Clearing the stored name first makes TryPlay treat the last clip as new, so it starts again
    /// when the component is enabled.
    /// </summary>
    void OnEnable()
    {
        if (!string.IsNullOrEmpty(currentAnimationString))
        {
            string anim = currentAnimationString;
            currentAnimationString = null;
            TryPlay(anim);
        }
    }

    bool NonePlaying(AnimationState[] clips)
    {
        // TrueForAll also returns true for an empty array.
        return System.Array.TrueForAll(clips, IsNotPlayingPredicate);
    }

    bool IsNotPlayingPredicate(AnimationState clip)
    {
        // With no Animation this is false for every clip, which makes NonePlaying false for any
        // non-empty set.
        return modelAnimation != null && currentAnimationString != clip.name;
    }

    bool IsPlaying(string animationName)
    {
        return currentAnimationString == animationName;
    }

    T PickRandom<T>(T[] array)
    {
        // The integer Random.Range excludes its upper bound, so every index is reachable; callers
        // check that the array is not empty first.
        return array[Random.Range(0, array.Length)];
    }

    static AnimationState FindAnimationWithPrefix(Animation animation, string prefix)
    {
        foreach (AnimationState clip in animation)
        {
            if (clip.name.StartsWith(prefix))
            {
                return clip;
            }
        }
        return null;
    }

    /// <summary>
    /// Collects every state whose name begins with the prefix, in the Animation's enumeration
    /// order; returns an empty array when none match.
    /// </summary>
    static AnimationState[] FindAnimationsWithPrefix(Animation animation, string prefix)
    {
        var found = new List<AnimationState>();
        foreach (AnimationState clip in animation)
        {
            if (clip.name.StartsWith(prefix))
            {
                found.Add(clip);
            }
        }
        return found.ToArray();
    }
}
