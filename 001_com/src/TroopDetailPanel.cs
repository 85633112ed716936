/*
 * Shows one troop template in a detail panel: a 3D model, a portrait, a stat list and a speciality
 * text. SetTemplate loads the model, sizes it and hosts it in one of two ways. Either it sits
 * under TroopModelContainer, or it is detached and shown by a separate camera when the
 * "troopDetailsSeparateCamera" flag is on and a camera is set. The coroutine then keeps chaining
 * animation clips taken from the template. Update turns mouse drags into yaw on the model.
 * OnDestroy removes the detached troop and camera that would otherwise outlive the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using TorviNex;
using Cerebro.Analytics;

/// <summary>
/// Holds at most one spawned troop model at a time; each SetTemplate call with a loadable asset
/// replaces the previous one.
/// </summary>
public class TroopDetailPanel : MonoBehaviour
{
    public UILabel LevelLabel;
    public PortraitPanelSymbol Portrait;

    public GameObject TroopModelContainer;
    public GameObject SpawnedTroop;
    public Camera TroopModelCamera;
    /// <summary>
    /// Horizontal shift of the model camera's viewport centre, scaled by the screen's
    /// height-to-width ratio in SetTemplate.
    /// </summary>
    public float TroopCenterOffset;

    public UIGrid StatsGrid;

    public SAPooledUITable StatsTable;

    public LabelSymbol StatPrefab;
    /// <summary>
    /// Label instances reused by ContentFiller between SetTemplate calls when StatsGrid is used.
    /// </summary>
    private List<LabelSymbol> Stats = new List<LabelSymbol>();

    public GameObject SpecialityContainer;
    public UILabel SpecialityLabel;

    /// <summary>
    /// When false, SetTemplate hides TextsContainer and builds no stats or speciality text.
    /// </summary>
    public bool ShowTexts = true;
    public GameObject TextsContainer;

    private Vector3 touchDownPos;
    /// <summary>
    /// Degrees of yaw per unit of horizontal drag, measured in UI space.
    /// </summary>
    private float touchRotateFactor = 0.5f;
    /// <summary>
    /// Container rotation captured on the first model load, so later loads start from the same
    /// facing instead of keeping the previous troop's drag rotation.
    /// </summary>
    private Quaternion? initialModelRotation = null;

    private Animation troopAnimation;

    /// <summary>
    /// The template last passed to SetTemplate, which may be null; the upgrade dialog reads it when
    /// the upgrade button is pressed.
    /// </summary>
    public TroopTemplate Troop { get; private set; }

    void OnDestroy()
    {
        // In separate-camera mode the troop is detached from this hierarchy, so it would not be
        // destroyed along with the panel.
        if (SpawnedTroop != null)
        {
            GameObject.Destroy(SpawnedTroop);
            SpawnedTroop = null;
        }

        // The model camera is also detached in separate-camera mode, so it must be destroyed
        // explicitly.
        if (TroopModelCamera != null && TroopModelCamera.gameObject != null)
        {
            GameObject.Destroy(TroopModelCamera.gameObject);
            TroopModelCamera = null;
        }

    }

    public void ShowSpawnedTroop(bool show)
    {
        GameObjectUtils.SetActiveIfExists(SpawnedTroop, show);
    }

    /// <summary>
    /// Sets Troop and the portrait even for a null troop, but only a non-null troop updates the
    /// model and texts. overrideLevel -1 is passed through unchanged; any other value is raised to
    /// at least 1, so 0 or -5 become 1. overridePrefab replaces the level-based prefab search.
    /// </summary>
    public void SetTemplate(TroopTemplate troop, bool isSummon = false, EffectTemplate[] troopEffects = null, int overrideLevel = -1, UnityAsset overridePrefab = null)
    {
        this.Troop = troop;

        if (Portrait)
        {
            overrideLevel = overrideLevel == -1 ? overrideLevel : Mathf.Max(1, overrideLevel);
            Portrait.SetTemplate(troop, overrideLevel);
        }

        if (troop != null)
        {

            // A null asset skips the model section entirely and leaves any earlier model in place.
            UnityAsset asset = overridePrefab != null ? overridePrefab : GetPrefabAsset(troop);

            if (TroopModelContainer && asset != null)
            {

                // Restoring the first recorded rotation undoes drag rotation left over from a
                // previously shown troop.
                if (initialModelRotation.HasValue)
                {
                    TroopModelContainer.transform.rotation = initialModelRotation.Value;
                }
                else
                {
                    initialModelRotation = TroopModelContainer.transform.rotation;
                }

                // Clears anything parented under the container. SpawnedTroop is also destroyed on
                // its own because in separate-camera mode it is not a child.
                foreach (Transform child in TroopModelContainer.transform)
                {
                    GameObject.Destroy(child.gameObject);
                }

                if (SpawnedTroop != null)
                {
                    GameObject.Destroy(SpawnedTroop);
                }

                var resource = (GameObject)ResourceLoader.Instance.Load(asset);
                SpawnedTroop = (GameObject)ResourceLoader.Instantiate(resource);

                // The scale factor is the configured maximum size divided by the largest x or y
                // bounds extent over all skinned meshes, capped at 1. For example, a maximum of 2
                // and a model 4 wide gives 0.5, while a model 1 wide gives 2, capped to 1. Models
                // with no skinned mesh keep a scale of one.
                Vector3 scaleVector = Vector3.one;
                {
                    SkinnedMeshRenderer[] skins = SpawnedTroop.GetComponentsInChildren<SkinnedMeshRenderer>();
                    if (skins.Length > 0)
                    {
                        float modelSize = 0;
                        foreach (SkinnedMeshRenderer skin in skins)
                        {
                            var maxWidth = Mathf.Max(skin.bounds.size.x, skin.bounds.size.y);
                            modelSize = Mathf.Max(modelSize, maxWidth);
                        }
                        
                        var scaleFactor = (float)(Config.UIConfig.troopDetailMaximumSize / modelSize);
                        scaleFactor =(float) System.Math.Min(1, scaleFactor);
                        scaleVector = new Vector3(scaleFactor, scaleFactor, scaleFactor);
                    }

                }

                if (troop.view != null)
                {
                    // The per-troop multiplier is applied after the cap, so it can make the final
                    // scale exceed 1.
                    scaleVector *= troop.view.troopDetailScaleMultiplier;
                }

                // Inline mode parents the model to the container and renders it with the panel's
                // own layer. The other branch is used only when the flag is on and a camera is
                // assigned.
                if (!FeatureFlags.CheckFlag("troopDetailsSeparateCamera") || TroopModelCamera == null)
                {

                    SpawnedTroop.transform.parent = TroopModelContainer.transform;
                    SpawnedTroop.transform.localRotation = Quaternion.identity;
                    SpawnedTroop.transform.localPosition = Vector3.zero;
                    SpawnedTroop.transform.localScale = scaleVector;

                    SpawnedTroop.AddComponent<RenderQueueModifier>().m_target = this.LevelLabel;

                    troopAnimation = SpawnedTroop.GetComponentInChildren<Animation>();
                    if (troopAnimation)
                    {
                        StartCoroutine(PlayAnimationCoroutine(troopAnimation));
                    }

                    foreach (Transform child in SpawnedTroop.GetComponentsInChildren<Transform>())
                    {
                        // Every descendant takes the panel's layer so that the same camera drawing
                        // the panel draws the model.
                        child.gameObject.layer = this.gameObject.layer;
                    }
                }
                else
                {

                    // In separate-camera mode the model keeps unit scale and its size is expressed
                    // through the camera distance. It copies the container's rotation so that
                    // restoring initialModelRotation still sets its facing.
                    SpawnedTroop.transform.parent = null;
                    SpawnedTroop.transform.localScale = Vector3.one;
                    SpawnedTroop.transform.localRotation = TroopModelContainer.transform.localRotation;
                    SpawnedTroop.transform.localPosition = Vector3.zero;

                    TroopModelCamera.transform.parent = null;
                    TroopModelCamera.transform.localScale = Vector3.one;
                    TroopModelCamera.transform.localRotation = Quaternion.identity;
                    // The camera sits further back for smaller scale factors. A scale of 0.5 gives
                    // z = -5 - 2 = -7, and a scale of 1 gives -6.
                    TroopModelCamera.transform.localPosition = new Vector3(0, 0.68f, -5 - (1 / scaleVector.x * 1));

                    var rect = TroopModelCamera.rect;
                    var center = rect.center;
                    center.x = 0.5f;
                    // Viewport centre x is 0.5 + TroopCenterOffset * height / width. For example,
                    // an offset of 0.1 on a 1080x1920 screen gives 0.5 + 0.1 * 0.5625 = 0.55625.
                    var ratio = (float)Screen.height / Screen.width;
                    center.x += TroopCenterOffset * ratio;
                    rect.center = center;

                    TroopModelCamera.rect = rect;

                    SpawnedTroop.AddComponent<RenderQueueModifier>().m_target = this.LevelLabel;

                    troopAnimation = SpawnedTroop.GetComponentInChildren<Animation>();
                    if (troopAnimation)
                    {
                        StartCoroutine(PlayAnimationCoroutine(troopAnimation));
                    }

                    foreach (Transform child in SpawnedTroop.GetComponentsInChildren<Transform>())
                    {
                        // The troop and the camera object both move onto the "portraitMaker"
                        // layer, apart from the UI layers.
                        child.gameObject.layer = LayerMask.NameToLayer("portraitMaker");
                    }

                    TroopModelCamera.gameObject.layer = LayerMask.NameToLayer("portraitMaker");
                }
            }

            if (ShowTexts)
            {
                if (TextsContainer)
                {
                    TextsContainer.SetActive(true);
                }

                EntityStatSettings effectStatSettings = null;

                // Effect multipliers are built only when effects are supplied. Otherwise null
                // settings reach GenerateStats together with a true third argument.
                if (troopEffects != null)
                {

                    effectStatSettings = new EntityStatSettings();

                    foreach (EffectTemplate effect in troopEffects)
                    {
                        if (effect.dmgProductionModifier != null)
                        {

                            var eff = effect.dmgProductionModifier;

                            // only take into account effects that give us a multiplier for health or dmg effecting this troops health / dps

                            if (!eff.additive && !eff.firstAttackOnEachEntityBonus)
                            {
                                // Qualifying damage modifiers multiply together, for example 1.2
                                // and 1.5 give 1.8 times the starting value. Health bonuses below
                                // are summed instead.
                                effectStatSettings.EffDmgMulti *= eff.value;
                            }
                        }

                        if (effect.bonusHealth != null)
                        {
                            effectStatSettings.EffHealthMulti += effect.bonusHealth.value;
                        }
                    }
                }

                var stats = EntityStatDisplayUtils.GenerateStats(troop, effectStatSettings, effectStatSettings == null);
                
                // Summons drop the troop-size stat. If several stats carry that name, only the
                // last one found is removed.
                if (isSummon)
                {
                    EntityStat sizeStat = null;

                    foreach (var stat in stats)
                    {
                        if (stat.name == "stat-troop-size")
                        {
                            sizeStat = stat;
                        }
                    }

                    if (sizeStat != null)
                    {
                        stats.Remove(sizeStat);
                    }
                }

                if (StatsGrid)
                {
                    ContentFiller.ContentFill<LabelSymbol, EntityStat>(StatsGrid.gameObject, StatPrefab, this.Stats, stats, (ui, stat) =>
        {
            ui.SetText(EntityStatDisplayUtils.GetLocalisedName(stat));
            ui.SetText2(EntityStatDisplayUtils.GetLocalisedValue(stat));

        });

                    StatsGrid.Reposition();
                }

                if (StatsTable)
                {
                    
                    // CanPool is turned off before Populate, and the table is then resized to the
                    // bounds of its scroll view content after the refresh.
                    StatsTable.CanPool = false;

                    StatsTable.Populate<LabelSymbol, EntityStat>(StatPrefab, stats, (ui, stat) =>
            {
                ui.SetText(EntityStatDisplayUtils.GetLocalisedName(stat));
                ui.SetText2(EntityStatDisplayUtils.GetLocalisedValue(stat));

            });

                    StatsTable.Refresh(true);

                    var b = NGUIMath.CalculateRelativeWidgetBounds(StatsTable.ScrollView.transform, false);
                    StatsTable.SetDimensions((int)b.size.x, (int)b.size.y);

                }

                if (SpecialityContainer)
                {


                    // Falls back to the upgrade path's speciality text only when the troop's own
                    // text is empty and a path exists. The container is hidden when the translated
                    // result is empty.
                    string speciality = string.IsNullOrEmpty(troop.specialityText) && troop.upgradePath != null ? troop.upgradePath.specialityText : troop.specialityText;

                    speciality = Lang.Tran(speciality);

                    SpecialityContainer.gameObject.SetActive(!string.IsNullOrEmpty(speciality));
                    if (SpecialityContainer.gameObject.activeSelf)
                    {
                        SpecialityLabel.text = speciality;
                    }
                }
            }
            else {
                if (TextsContainer)
                {
                    TextsContainer.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Comparison that orders templates from highest level to lowest.
    /// </summary>
    private int SortDescending(TroopTemplate a, TroopTemplate b)
    {
        return b.level - a.level;
    }

    /// <summary>
    /// Returns the first level trooptemplate from this level downwards that has a detail prefab to show in the detail troop panel otherwise returns the regular prefab
    /// </summary>
    private UnityAsset GetPrefabAsset(TroopTemplate troop)
    {
        // Walks the levels highest first. An already loaded detail prefab wins. Failing that, the
        // first level with a regular prefab is used, and null is returned when neither exists.
        var lowerLevels = ConfigUtils.GetAllLevelsBelow(troop, SortDescending);

        foreach (var t in lowerLevels)
        {
            if (t.detailPrefab != null && ResourceLoader.Instance.IsLoaded(t.detailPrefab.id))
            {
                return t.detailPrefab;
            }
        }

        foreach (var t in lowerLevels)
        {
            if (t.prefab != null)
            {
                return t.prefab;
            }
        }
        return null;
    }

    /// <summary>
    /// Runs until the Animation component is destroyed, which happens when a new model replaces it,
    /// or until no template is available. The template is read from the portrait when one is
    /// assigned. Each step waits for the played clip's length, or zero seconds when nothing could
    /// be played.
    /// </summary>
    private IEnumerator PlayAnimationCoroutine(Animation anim)
    {
        string animName = null;
        float pause = 0;

        var template = Portrait ? Portrait.TroopTemplate : Troop;
        while (anim && template != null)
        {
            // With configured animations, the first entry's name is the default. If the previous
            // clip's name matches an entry, one of that entry's valid transitions is chosen at
            // random instead, so clips follow a transition graph.
            if (template.uiDetailAnimations != null && template.uiDetailAnimations.Length > 0)
            {
                string next = null;
                foreach (var animRef in template.uiDetailAnimations)
                {
                    if (next == null)
                    {
                        next = animRef.animationName;
                    }

                    if (animRef.animationName == animName)
                    {
                        next = animRef.validTransitions[UnityEngine.Random.Range(0, animRef.validTransitions.Length)];
                        break;
                    }
                }

                pause = TryPlay(animName = next);

            }
            else
            {
                // Without configured animations, a fixed list is used in which "idle" fills 13 of
                // the 18 entries, so the random starting offset in TryPlay usually lands on idle.
                pause = TryPlay("idle", "idle", "idle", "idle", "idle", "idle", "attack", "idle", "attack1", "idle", "idle", "attack2", "idle", "idle", "idle", "celebrate", "idle", "victory");
            }

            yield return new WaitForSeconds(pause);
        }
    }




    /// <summary>
    /// Starts at a random offset into the candidates, wraps around the array, and plays the first
    /// name with a clip on troopAnimation, which is the current model's Animation rather than the
    /// coroutine's argument. Returns that clip's length, or 0 when no candidate is found.
    /// </summary>
    private float TryPlay(params string[] nextName)
    {
        int offset = UnityEngine.Random.Range(0, nextName.Length);

        string nAnim = null;
        for (int i = 0; null == nAnim && i < nextName.Length; i++, ++i)
        {
            nAnim = nextName[(offset + i) % nextName.Length];

            if (troopAnimation.GetClip(nAnim) == null)
            {
                nAnim = null;
            }
        }

        if (nAnim != null)
        {
            troopAnimation.Play(nAnim);
        }

        return nAnim != null ? troopAnimation.GetClip(nAnim).length : 0;
    }


    /// <summary>
    /// While the primary button is held, each frame rotates by the horizontal movement since the
    /// last frame. touchDownPos is reset to the current position afterwards, so the rotation is
    /// incremental.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            touchDownPos = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
        }

        if (Input.GetMouseButton(0))
        {
            Vector3 position = RootUI.Instance.ScreenPositionToUIPosition(Input.mousePosition);
            // Previous minus current, so moving the pointer right gives a negative delta and the
            // opposite yaw.
            Vector3 delta = touchDownPos - position;

            if (TroopModelContainer)
            {
                TroopModelContainer.transform.Rotate(0, delta.x * touchRotateFactor, 0);
            }

            // A detached model, as in separate-camera mode, does not follow the container and is
            // rotated directly.
            if (SpawnedTroop && SpawnedTroop.transform.parent == null)
            {
                SpawnedTroop.transform.Rotate(0, delta.x * touchRotateFactor, 0);
            }

            touchDownPos = position;
        }
    }
}
