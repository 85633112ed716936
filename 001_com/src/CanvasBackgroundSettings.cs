/*
 * Holds camera limits for a background and spawns environmental visual effects as children of its
 * own transform. Start instantiates an optional prefab. Setup stores the canvas config and, only
 * while no effects have been spawned, picks effects at random from weighted templates, recursing
 * into each chosen template's sub-effects. SpawnEnvironmentalEffects destroys the current set and
 * spawns an explicit list instead. Every spawned effect is tracked in one list so the effects can
 * be destroyed together.
 */
using System;
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class CanvasBackgroundSettings : MonoBehaviour
{
    public float maxZoom;
    public Bounds CameraBounds;

    [SerializeField] GameObject SpawnPrefab;
    CanvasConfig canvasConfig;
    List<GameObject> spawnedEnvironmentalVfx = new List<GameObject>();

    void Start()
    {
        if (SpawnPrefab)
        {
            GameObject go = (ResourceLoader.Instantiate(SpawnPrefab) as GameObject);
            go.transform.parent = this.transform;
        }
    }

    public void Setup(CanvasConfig canvas)
    {
        canvasConfig = canvas;
        
        // Calling Setup again adds no random effects while any spawned effects remain in the list.
        if (spawnedEnvironmentalVfx.Count == 0)
        {
            SpawnEnvironmentalEffectsRandomly(canvasConfig.environmentalEffects);    
        }
        
    }

    void SpawnEnvironmentalEffectsRandomly(EnvironmentalEffectTemplate[] effects)
    {
        // An empty array ends the recursion at this level.
        if (effects.Length == 0) return;
        // Templates are weighted by spawnChance. When Evaluate returns null, nothing spawns at
        // this level and the recursion stops.
        DropTable<EnvironmentalEffectTemplate> dropTable = new DropTable<EnvironmentalEffectTemplate>(effects, a=>a.spawnChance);
        var evaluatedEffectTemplate = dropTable.Evaluate();

        if (evaluatedEffectTemplate != null)
        {
            // One effect spawns per level, then its sub-effects are drawn the same way, so a chain
            // of nested templates can spawn one effect at each depth.
            SpawnEnvironmentalEffect(evaluatedEffectTemplate.vfxPrefab);

            //evaluate subEnvironmentalEffects if any
            SpawnEnvironmentalEffectsRandomly(evaluatedEffectTemplate.subEnvironmentalEffects);
        }
    }

    
    void SpawnEnvironmentalEffect(UnityAsset asset)
    {
        if (asset != null)
        {
            UnityEngine.Object effectPrefab = ResourceLoader.Instance.Load(asset);
            if (effectPrefab)
            {
                GameObject go = (ResourceLoader.Instantiate(effectPrefab) as GameObject);
                
                if(go != null) go.transform.parent = this.transform;
                
                spawnedEnvironmentalVfx.Add(go);
            }
        }
    }

    public void SpawnEnvironmentalEffects(UnityAsset[] vfxAssets)
    {
        //if there are some environmental vfx spawned, kill them
        if (spawnedEnvironmentalVfx.Count > 0)
        {
            // This also destroys effects that Setup spawned at random, before the given assets are
            // spawned.
            foreach (GameObject go in spawnedEnvironmentalVfx)
            {
                Destroy(go);
            }
            spawnedEnvironmentalVfx.Clear();    
        }
        
        foreach (UnityAsset av in vfxAssets)
        {
            SpawnEnvironmentalEffect(av);
        }
    }

}
