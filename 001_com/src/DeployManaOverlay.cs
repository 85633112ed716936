/*
 * Shows a spell's mana particles circling the aimed target point while the player places a spell,
 * then contracts and removes them once it is cast. Create gets the prefab from the spell bar, and
 * Init takes one mana element per mana point, either from an available bar slot or freshly
 * instantiated, claims it as animator and starts one coroutine per element. Every frame each
 * coroutine rebuilds that element's path from its start point and four points a quarter turn apart
 * around worldCenter, then places it using the shared Progress that Update advances. Deployed
 * starts the shrinking radius and the shared fade countdown, while Cancelled hands elements back
 * to their slots. The overlay destroys itself when no live element is left, when the deploy scale
 * reaches zero, or when it has no spell bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class DeployManaOverlay : DeployRadiusView, IManaParticleAnimator
{
    [SerializeField] private float spawnPeriod = 0.3f;
    /// <summary>
    /// Update adds 4/loopTime to Progress per second, so at 2.0 Progress rises by 2 per second and
    /// reaches CUTOVER_TO_LOOP_AT (3) after 1.5 seconds.
    /// </summary>
    [SerializeField] private float loopTime = 2.0f;
    [SerializeField] private float radiusJitter = 0.3f;
    [SerializeField] private float initialSpeed = 0.2f;
    /// <summary>
    /// While deploying, the scale starts at 1 and at -0.1 per second reaches zero after 10 seconds,
    /// which also destroys the overlay.
    /// </summary>
    [SerializeField] private float deployingRadiusScaleSpeed = -0.1f;
    /// <summary>
    /// Copied into timeToDestruction by Deployed; until it runs out each element's particles shrink
    /// every frame, and afterwards the elements are released or destroyed.
    /// </summary>
    [SerializeField] private float deployFadeTime = 0.5f;
    [SerializeField] private GameObject ManaParticlePrefab;

    private const int ROTATION_POINTS = 4;
    private const int START_POINTS = 1;
    private float timeToDestruction;

    /// <summary>
    /// Four points spaced by a quarter turn make one full circle around worldCenter.
    /// </summary>
    private const float ANGLE_INCREMENT = Mathf.PI * 0.5f;
    /// <summary>
    /// Below this Progress value the element follows the entry curve with overshoot, and from it
    /// onward the looping curve.
    /// </summary>
    private const int CUTOVER_TO_LOOP_AT = 3;

    private float deployingRadiusScale = 1.0f;

    [SerializeField] private bool showDebugPaths;
    private float Progress;

    private Vector3 worldCenter;

    private BattleSpellsBar spellBar;
    private List<ManaElement> manaElements;

    /// <summary>
    /// Read by the PlayElement coroutines, and set only by Deployed.
    /// </summary>
    public bool isDeploying { get; private set; }

    public static DeployManaOverlay Create(SpellTemplate spell, BattleSpellsBar spellBar)
    {
        if (spellBar != null)
        {
            var prefab = spellBar.GetManaDeployPrefab();
            if (prefab)
            {
                var view = RootUI.AddPrefab<DeployManaOverlay>(prefab);
                if (view != null)
                {
                    view.Init(spell, spellBar);
                }
                else
                {
                    Logger.Error("Not DeployManaOverlay.");
                }

                return view;
            }
        }

        return null;
    }

    private void Init(SpellTemplate spell, BattleSpellsBar spellBar)
    {
        this.spellBar = spellBar;
        this.name += spell.name;

        var numMana = spell.mana;
        manaElements = new List<ManaElement>(numMana);
        // With 4 mana the elements start at angles 0, π/2, π and 3π/2. With 0 mana the loop never
        // runs and the empty list makes Update destroy the overlay.
        float angleIncrement = 2f * Mathf.PI / (float)numMana;
        float angle = 0;
        for (int i = 0; i < numMana; i++, angle += angleIncrement)
        {

            var slot = spellBar.FindAvailableManaSlot();
            ManaElement element;
            if (slot)
            {
                // Move mana element from the bar to the center of the spell.
                element = slot.ManaElement;
                // Reparenting keeps the world position, so CaptureStartPoint below records the
                // element's position in the bar.
                element.transform.parent = this.transform;
            }
            else
            {
                // Create a new mana element and do the initialization that the create function would have performed.
                var instance = (GameObject)ResourceLoader.Instantiate(ManaParticlePrefab);
                instance.transform.parent = transform;
                instance.transform.localPosition = Vector3.zero;
                instance.transform.localRotation = Quaternion.identity;
                instance.transform.localScale = Vector3.one;
                element = instance.AddMissingComponent<ManaElement>();
            }
            
            // Claiming the element notifies its previous animator first, which drops it from that
            // animator's own list.
            element.SetNewAnimator(this);
            element.InHand = true;
            element.ResetProgress();
            element.Rotation = angle;
            element.CaptureStartPoint();
            element.Index = i;

            manaElements.Add(element);
        }

        PlaySequence();
    }

    private void PlaySequence()
    {
        if (spellBar != null && manaElements.Count > 0)
        {
            Transform lastElement = manaElements[manaElements.Count - 1].transform;
            float elapsedTime = 0f;
            foreach (ManaElement element in manaElements)
            {
                // Every element starts at once, with a delay of zero; the per-element stagger
                // comes from the offset in ComputePosition instead.
                StartCoroutine(PlayElement(element, element.transform == lastElement, elapsedTime));
            }
        }
    }

    protected override void Update()
    {
        base.Update();
                
        // Progress advances even while deploying, so elements keep circling as they contract.
        Progress += Time.deltaTime * 4f / loopTime;

        if (isDeploying)
        {
            deployingRadiusScale += deployingRadiusScaleSpeed*Time.deltaTime;
            timeToDestruction -= Time.deltaTime;
            if (deployingRadiusScale <= 0)
            {
                Destroy(gameObject);
            }
        }

        if (manaElements != null) {
          // Unity's bool conversion treats destroyed elements as absent, so destroyed elements
          // count the same as an empty list.
          if (!manaElements.Any(e => e)) {
            Destroy(gameObject);
          }
        }
    }

    protected override void UpdatePosition(Vector3 worldPoint, bool valid)
    {
        worldCenter = worldPoint;
    }

    private IEnumerator PlayElement(ManaElement element, bool destroyParentAtEnd, float timeUntilStart)
    {
        yield return new WaitForSeconds(timeUntilStart);
        element.path = new Vector2[ROTATION_POINTS + START_POINTS];
        // The loop ends as soon as the element is destroyed or another animator claims it, for
        // example a bar slot after Cancelled.
        while (element && element.IsManaAnimator(this))
        {
            var start = element.StartPointUI;

            // A new generator with the same seed each frame, so each element's radius jitter is
            // derived from the same seed on every rebuild.
            var random = new SARandom(GetHashCode() + element.Index);

            var i = 0;
            element.path[i++] = start;

            float ang = 0;
            for (int r = 0; r < ROTATION_POINTS; r++)
            {
                // The value (x*2-1) maps 0..1 to -1..1; with Range 2, jitter 0.3 and a draw of
                // 0.75 the radius is 2 + 0.5*0.3 = 2.15.
                float radius = Range + ((random.GetFloat() * 2f) - 1f) * radiusJitter;
                Vector3 modelPosition = worldCenter + new Vector3(
                  Mathf.Cos(element.Rotation + ang) * radius,
                  Mathf.Sin(element.Rotation + ang) * radius,
                  0);
                if (isDeploying)
                {
                    // Scales the offset from worldCenter, so the points contract toward the
                    // deploy center.
                    modelPosition = worldCenter + (modelPosition - worldCenter) * deployingRadiusScale;
                }
                element.path[i++] = WorldToUIPosition(TileViewUtils.ModelToView(modelPosition));
                ang += ANGLE_INCREMENT;
            }

            System.Func<float, GameObject, Vector3> ComputePosition = (progress, gameObject) =>
            {
                // With 3 elements and spawnPeriod 0.3 the offsets are 0, 0.1 and 0.2; until
                // Progress passes its offset an element stays hidden at path[0].
                float offset = (float) element.Index * spawnPeriod / manaElements.Count;
                bool started = progress > offset;
                Vector3 pos;
                if (started)
                {
                    if (progress < CUTOVER_TO_LOOP_AT)
                    {
                        if (progress < spawnPeriod)
                        {
                            float duration = spawnPeriod - offset;
                            // Remaps the early window so motion eases in: for offset 0.1 and
                            // Progress 0.2, the eased input is SmoothStepIn(0.5), stretched over
                            // the remaining 0.2.
                            progress = offset + Spline.SmoothStepIn((progress - offset)/duration)*duration;
                        }
                        pos = Spline.CatmullRomWithOvershoot(element.path, progress, initialSpeed);
                    }
                    else
                    {
                        pos = Spline.CatmullRomLoop(element.path, progress - 1, 1);
                    }
                }
                else
                {
                    pos = element.path[0];
                }

                if (gameObject)
                {
                    // The element's GameObject becomes active only once its offset has passed.
                    gameObject.SetActive(started);
                }
                return new Vector3(pos.x, pos.y, 0f);
            };

            element.transform.position = ComputePosition(this.Progress, element.transform.gameObject);

            // Before the shared countdown ends, particles shrink by the decay factor every frame.
            // After it ends, pooled elements are deactivated, dropped from the list and returned
            // to their pool, and the others are destroyed.
            if (isDeploying)
            {
                // timeToDestruction is shared and is decremented once per frame in Update.
                if (timeToDestruction <= 0)
                {
                    PooledObject pooled = element.gameObject.GetComponent<PooledObject>();
                    if (pooled != null)
                    {
                        element.gameObject.SetActive(false);
                        manaElements.Remove(element);
                        pooled.Release();
                    }
                    else
                    {
                        GameObject.Destroy(element.gameObject);
                    }
                }
                else
                {
                    element.DecayRenderers();
                }
            }

            yield return new WaitForEndOfFrame();
        }

        // Letting go calls back into ReleaseManaElement, which drops the element from
        // manaElements.
        if (element != null && element.IsManaAnimator(this))
        {
            element.SetNewAnimator(null);
        }
    }

    private Vector3 WorldToUIPosition(Vector3 worldPosition)
    {
        return TileViewUtils.UIPositionFromWorldView(worldPosition, transform);
    }

    /// <summary>
    /// Called by ManaElement.SetNewAnimator when this overlay loses the element.
    /// </summary>
    public void ReleaseManaElement(ManaElement element)
    {
        manaElements.Remove(element);
    }

    public override void Deployed()
    {
        ClearHighlightEntities();
        if (overlayUI)
        {
            overlayUI.Deployed();
        }
        // Must be set together with the countdown, which PlayElement reads once isDeploying is
        // true.
        isDeploying = true;
        timeToDestruction = deployFadeTime;

        // Cast is done, remove all the mana from the bar.
        foreach (var particle in manaElements)
        {
            particle.RemoveFromSlot();
        }

        spellBar.ShuffleManaSlots();
    }

    public override void Cancelled()
    {
        base.Cancelled();

        // A copy is iterated so that callbacks into ReleaseManaElement can remove entries without
        // breaking the loop.
        foreach (ManaElement e in manaElements.ToArray())
        {
            e.InHand = false;
            if (e.ManaSlot)
            {
                e.ManaSlot.SetAsAnimator();
            }
            else
            {
                Debug.LogWarning("Cannot re-capture mana element " + e + ", lost its slot " + e.ManaSlot);
            }
        }

        Destroy(gameObject);
    }

    void LateUpdate()
    {
        // Removes the overlay once its bar reference is null.
        if (spellBar == null)
        {
            Destroy(gameObject);
        }
    }
}
