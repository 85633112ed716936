/*
 * Shows how full a gold storage building is by enabling one of its numbered "inside" and one of
 * its numbered "outside" stage sprites. OnInit collects the stage sprites from the template's
 * sprite paths. If the template has a goldStorage value, it also subscribes to the storage's
 * resource Changed event and loads the storing effect. Each gold change re-picks the stages and,
 * after the first change, spawns the effect on gains. OnRelease unsubscribes. NeedsStorageVisuals
 * tells callers whether a template has both a gold cap and stage sprites.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public sealed class StorageViewComponent : ViewComponent
{
    private const string SpriteStageInside = "_inside_";
    private const string SpriteStageOutside = "_outside_";
    private List<GameObject> insideStages = new List<GameObject>();
    private List<GameObject> outsideStages = new List<GameObject>();
    private ResourceType     resourceType;
    private EntityResourceStorage resourceStorage;
    private GameObject       effectPrefab;
    private StoredResources  playerResources;
    private bool             firstChangeOccurred;

    public int OwnedAmount { get { return resourceStorage.Resources.Get(resourceType); } }

    public int Cap
    {
        get
        {
            int cap = resourceStorage.TemplateAsBuilding.goldStorage;
            
            // PvE and rampage need some more malleable cap values
            if (!Entity.World.Setup.IsPeaceful)
            {
                // Outside peaceful worlds the cap is 10% of goldStorage, raised to the owned
                // amount when that is larger. For example, goldStorage 5000 holding 800 gives
                // max(500, 800) = 800, so the stage shows full.
                cap = (int)Mathf.Max(cap * 0.1f, OwnedAmount);
            }

            return cap;
        }
    }

    public override void OnInit()
    {
        base.OnInit();

        firstChangeOccurred     = false;
        BuildingTemplate template = Entity.TemplateAsBuilding;
        resourceStorage = Entity.FindComponent<EntityResourceStorage>();

        if (template != null)
        {
            RegisterStages(insideStages, SpriteStageInside);
            RegisterStages(outsideStages, SpriteStageOutside);

            // Buildings without any stage sprites skip the subscription, the effect loading and
            // the first visual update.
            if (insideStages.Count > 0 || outsideStages.Count > 0)
            {
                BattleConfig config = Config.WorldConfig;

                if (template.goldStorage > 0)
                {
                    resourceType = ResourceType.Gold;
                    resourceStorage.Resources.Changed += HandleResourceChanged;
                    if (config.goldStoringEffect != null)
                    {
                        effectPrefab = (GameObject)ResourceLoader.Instance.Load(config.goldStoringEffect,false);
                    }
                }
                else
                {
                    Logger.Warn("The current building does not store any resources", this);
                }

                UpdateStageVisuals();
            }
        }
    }

    public override void OnRelease()
    {
        if (resourceStorage != null)
        {
            resourceStorage.Resources.Changed -= HandleResourceChanged;
        }
    }

    private void UpdateStageVisuals()
    {
        //deactivate all
        insideStages.ForEach(a =>  { a.SetActive(false); });
        outsideStages.ForEach(a => { a.SetActive(false); });

        //activate based on amount held
        int storedAmount    = OwnedAmount;
        int maxStorageCap   = Cap;

        ActivateBasedOnFullness(insideStages, storedAmount, maxStorageCap);
        ActivateBasedOnFullness(outsideStages, storedAmount, maxStorageCap);
    }

    private static void ActivateBasedOnFullness(List<GameObject> list, int amount, int cap)
    {
        int count = list.Count;

        if (count <= 0)
            return;

        // The fill ratio maps to the nearest of count stages. With 3 stages at 40%,
        // RoundToInt(0.8) = 1 selects the middle stage. Empty shows stage 0 and full shows the
        // last stage.
        float ratio = Mathf.Clamp01((float)amount/(float)cap);
        int index   = Mathf.RoundToInt(ratio * (count-1) );
        if (index >= 0 && index < count)
        {
            list[index].SetActive(true);
        }
    }


    //expects sprites in buildings to be named like: "path_to_sprite_stage_inside_0.png"
    private void RegisterStages(List<GameObject> list, string separator)
    {
        // Cleared first so that a repeated OnInit does not append duplicate stages.
        list.Clear();
        SortedList<int, GameObject> found = new SortedList<int, GameObject>();
        var                         template = Entity.TemplateAsBuilding;
        var                         view = GetComponent<BuildingViewComponent>();
        int                         index    = 0;

        foreach (UnityAsset sprite in template.sprites)
        {
            // The check requires a positive index, so a separator at the very start of the path is
            // ignored.
            int lastIndexOfSeparator = sprite.path.LastIndexOf(separator);
            if (lastIndexOfSeparator > 0 )
            {
                // The text after the separator is kept with non-digits stripped, so
                // "..._inside_2.png" yields 2.
                string digitsOnly = sprite.path.Remove(0, lastIndexOfSeparator + separator.Length);
                digitsOnly = Regex.Replace(digitsOnly, @"\D", string.Empty);

                int stageIndex;
                if (Int32.TryParse(digitsOnly, out stageIndex))
                {
                    // index counts every template sprite, matching or not, so it addresses the
                    // same slot in the BuildingViewComponent.
                    var go = view.GetSprite(index).gameObject;
                    go.SetActive(false);
                    // SortedList orders the stages by number whatever the template order is. A
                    // repeated stage number makes Add throw.
                    found.Add(stageIndex, go);
                }
            }
            index++;
        }

        list.AddRange(found.Values);
    }



    private void HandleResourceChanged(ResourceType type, int amount, int diff)
    {
        if (type == resourceType)
        {
            UpdateStageVisuals();
            //don't want it to spawn on first update as all the view entities will get the update causing a massive effect. Also, don't want it to
            //spawn in the deblocking phase where the gold would also be a positive u pdate.
            if (effectPrefab != null && diff > 0 && firstChangeOccurred)
            {
                Instantiate(effectPrefab, transform.position, Quaternion.identity);
            }
            firstChangeOccurred = true;
        }
    }

    public static bool NeedsStorageVisuals(BuildingTemplate buildingTemplate)
    {
        if (buildingTemplate.goldStorage > 0)
        {
            foreach (var uas in buildingTemplate.sprites)
            {
                // Returns true only when the template has a gold cap and at least one sprite path
                // containing either stage marker.
                if (uas.path.Contains(SpriteStageInside) || uas.path.Contains(SpriteStageOutside))
                {
                    return true;
                }
            }
        }
        return false;
    }
}
