/*
 * Flies mana particles from a harvested entity up and into free slots on the spell bar. Create
 * takes a pooled overlay from the bar. Init gives each mana point a free slot and a particle,
 * pooled or instantiated from Display, connects the two, claims the particle as animator and hides
 * it, stopping early when free slots run out. PlaySequence staggers one coroutine per element over
 * totalSpawnTime. Each coroutine moves its element along a Catmull-Rom path from the entity,
 * through a raised waypoint, to its slot, rebuilt every frame. Whenever this overlay loses an
 * element, ReleaseManaElement credits the bar one mana. Once the list is empty, Update returns the
 * overlay to its pool or destroys it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;
using Random = System.Random;

public class HarvestManaOverlay : MonoBehaviour, IManaParticleAnimator
{
    [SerializeField] public GameObject Display;
    [SerializeField] private float totalSpawnTime = 0.4f;
    [SerializeField] private float travelTime = 2f;

    [SerializeField] private float explodeRadius = 3f;
    [SerializeField] private float explodeRadiusJitter = 1.5f;
    [SerializeField] private float explodeHeight = 7;
    [SerializeField] private AnimationCurve progressCurve;
    [SerializeField] private AnimationCurve scaleCurve;
    [SerializeField] private float initialSteepness = 5f;
    [SerializeField] private float endSteepness = 5f;

    [SerializeField] private bool showDebugPaths;
    private TileEntity owner;
    private BattleSpellsBar spellBar;

    private List<ManaElement> manaElements;

    public static HarvestManaOverlay Create(TileEntity entity, int mana, BattleSpellsBar spellBar)
    {
        if (spellBar != null)
        {
            var overlay = spellBar.GetManaOverlayUI();
            if (overlay != null)
            {
                overlay.Init(entity, mana, spellBar);
            }
            else
            {
                Logger.Warn("Error getting pooled HarvestManaOverlay.");
            }

            return overlay;
        }

        return null;
    }

    private void Init(TileEntity entity, int manaCount, BattleSpellsBar spellBar)
    {
        owner = entity;
        gameObject.SetActive(true);
        this.spellBar = spellBar;
        this.name += entity;

        manaElements = new List<ManaElement>(manaCount);

        // With 3 mana the angles are 0, 2π/3 and 4π/3, spreading the burst evenly around the
        // entity.
        float angleIncrement = 2f * Mathf.PI / (float)manaCount;
        float angle = 0f;
        for (int i = 0; i < manaCount; i++)
        {
            var slot = spellBar.FindFreeManaSlot();
            if (slot != null)
            {
                GameObject particle = spellBar.GetManaOverlayParticle();
                if (particle == null)
                {
                    particle = (GameObject)ResourceLoader.Instantiate(Display);
                }

                particle.transform.parent = transform;
                particle.transform.localPosition = Vector3.zero;
                particle.transform.localRotation = Quaternion.identity;
                particle.transform.localScale = Vector3.one;

                ManaElement manaElement = particle.AddMissingComponent<ManaElement>();
                slot.ConnectManaElement(manaElement);
                manaElement.SetNewAnimator(this);
                manaElement.ResetProgress();
                manaElement.InHand = false;
                manaElement.Rotation = angle;
                // A single mana gets 0, so it rises straight up with only the jitter as spread;
                // two or more get 1.
                manaElement.RadiusMultiplier = Mathf.Min(1, manaCount - 1);

                manaElements.Add(manaElement);

                // Kept hidden until its coroutine's start delay has passed.
                particle.SetActive(false);
            }
            else
            {
                // Mana beyond the number of free slots gets no element and is never animated.
                break;
            }
            angle += angleIncrement;
        }

        PlaySequence();
    }

    private void PlaySequence()
    {
        if (spellBar != null && manaElements.Count > 0)
        {
            // Coroutines must be started by active GameObjects, but mana overlays are pooled by a component on a
            // child GameObject.  If a mana overlay is being instantiated but isn't active self, just skip it on the
            // assumption that we'll redisplay when it gets activated.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            float elapsedTime = 0f;
            foreach (ManaElement element in manaElements)
            {
                StartCoroutine(PlayElement(element, elapsedTime));
                // With 4 elements and 0.4 seconds, they start at 0, 0.1, 0.2 and 0.3 seconds.
                elapsedTime += totalSpawnTime / manaElements.Count;
            }
        }
    }

    private void OnDestroy()
    {
        if (manaElements != null)
        {
            // Walks backwards because each release removes the element from manaElements through
            // ReleaseManaElement, which also credits one mana each.
            for (int i = manaElements.Count - 1; i >= 0; i--)
            {
                ManaElement manaElement = manaElements[i];
                Logger.WarnCh("UI", "Premature mana element release ", manaElement, " from ", this);
                ReleaseElement(manaElement);
            }
        }
    }

    private void Update()
    {
        if (manaElements != null && !manaElements.Any())
        {
            // A pooled overlay is deactivated and returned to its pool rather than destroyed.
            PooledObject pooled = gameObject.GetComponent<PooledObject>();
            if (pooled != null)
            {
                gameObject.SetActive(false);
                pooled.Release();
            }
            else
            {
                GameObject.Destroy(gameObject);
            }
        }
    }

    private IEnumerator PlayElement(ManaElement element, float timeUntilStart)
    {
        // Placed at the entity before the delay, while still hidden.
        element.transform.position = WorldToUIPosition(owner.ViewPosition);
        element.StartPointWorld = owner.ViewPosition;

        yield return new WaitForSeconds(timeUntilStart);

        if (!element)
        {
            yield break;
        }

        element.gameObject.SetActive(true);

        Vector3 waypoint1 = default(Vector3);

        var random = new SARandom(1);
        Action computeWaypoint = () =>
        {
            // Seeded once from the overlay and the element's transform, so each element gets its
            // own fixed jitter. With radius 3, multiplier 1, jitter 1.5 and a draw of 0.25, the
            // radius is 3 - 0.5*1.5 = 2.25.
            random.SetSeed(GetHashCode() + element.transform.GetHashCode());
            float radius = explodeRadius * element.RadiusMultiplier + ((random.GetFloat() * 2f) - 1f) * explodeRadiusJitter;
            // The waypoint is in world space: it is pushed out on x and z along the element's
            // angle and lifted by explodeHeight on y.
            waypoint1 = element.StartPointWorld + new Vector3(Mathf.Cos(element.Rotation) * radius,
                explodeHeight,
                Mathf.Sin(element.Rotation) * radius);
        };

        computeWaypoint();

        element.path = new Vector2[5];

        while (element && element.IsManaAnimator(this))
        {
            // Goes from 0 to 1 over travelTime seconds, 2 by default.
            element.Progress += Time.deltaTime / travelTime;

            Vector2 finalDest;
            if (element.ManaSlot)
            {
                // The slot can disappear mid-flight, so the path then ends at the bar itself.
                finalDest = element.ManaSlot.transform.position;
            }
            else
            {
                finalDest = new Vector2(spellBar.transform.position.x, spellBar.transform.position.y);
            }

            var path = element.path;
            // Converted again every frame so that a change in the slot position or in the
            // world-to-UI mapping is followed.
            path[1] = WorldToUIPosition(element.StartPointWorld);
            path[2] = WorldToUIPosition(waypoint1);
            path[3] = finalDest;

            // Extra end points shape the curve: path[0] sits initialSteepness behind the start,
            // opposite the waypoint, setting the launch direction. path[4] sits endSteepness below
            // the slot, so the element arrives from above.
            path[0] = path[1] - (path[2] - path[1]).normalized * initialSteepness;
            path[4] = path[3] + new Vector2(0, -endSteepness);

            if (element.Progress < 1)
            {
                var progress = element.Progress;
                var t = progress;

                if (progressCurve != null)
                {
                    t = progressCurve.Evaluate(progress);
                }

                if (scaleCurve != null)
                {
                    var s = scaleCurve.Evaluate(progress);
                    element.transform.localScale = new Vector3(s, s, s);
                }

                // With 5 points the parameter is 1 + 2t, running from 1 to 3; at t = 0.5 it is 2,
                // the waypoint's index.
                Vector2 pos2d = Spline.CatmullRom(path, 1 + t * (path.Length - 3));
                element.transform.position = new Vector3(pos2d.x, pos2d.y, 0);
            }
            else
            {
                element.transform.position = finalDest;
                if (element.ManaSlot)
                {
                    // On arrival it is parented to its slot so it moves with it; without a slot it
                    // is simply hidden.
                    element.transform.parent = element.ManaSlot.transform;
                }
                else
                {
                    element.gameObject.SetActive(false);
                }
                break;
            }

            yield return new WaitForEndOfFrame();
        }

        // Giving up the element calls ReleaseManaElement, crediting its mana to the bar.
        ReleaseElement(element);
    }

    void ReleaseElement(ManaElement element)
    {
        if (element != null && element.IsManaAnimator(this))
        {
            element.SetNewAnimator(null);
        }
    }

    /// <summary>
    /// Called from ManaElement.SetNewAnimator whenever this overlay loses an element, so each
    /// element credits exactly one mana whether it arrived or was released early.
    /// </summary>
    public void ReleaseManaElement(ManaElement element)
    {
        spellBar.AddMana(1);
        manaElements.Remove(element);
    }

    private Vector3 WorldToUIPosition(Vector3 worldPosition)
    {
        return TileViewUtils.UIPositionFromWorldView(worldPosition, transform);
    }

    void LateUpdate()
    {
        // Only acts after Init has set owner, so an idle pooled overlay without a bar is left
        // alone.
        if (owner != null && spellBar == null)
        {
            Destroy(gameObject);
        }
    }
}
