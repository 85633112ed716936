/*
 * Holds the game config under the name "gameconfig" and treats its cache as expired whenever the
 * app version changes. On each Set it replaces the asset and asset bundle lists with those of the
 * baked config, unless the session is headless, and then clears two private by-id fields by
 * reflection. A coroutine waits for server time, session and profile, then preloads the scaling
 * sprites of every evolution material when a feature flag is on.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using TorviNex.Lang;
using com.torvinex.wolf.config;
using TorviNex.Logger;
using raksha;
using Wolf;

public class GameConfigHandle : ConfigHandle<GameConfig> 
{
	public GameConfigHandle(RakshaRoot root)
		: base(root)
	{
	}

	public override string Name
	{
		get
		{
			return "gameconfig";
		}
	}

    protected override bool IsCacheExpired()
    {
        return App.Instance.DidAppVersionChange();
    }

    public override void Set(GameConfig config, byte[] bytes = null)
    {
        base.Set(config, bytes);

        if (!Session.IsHeadless)
        {
            GameConfig bakedConfig = this.BakedConfig;

            // The lists are swapped only when both the loaded data and the baked config exist;
            // otherwise the data is left exactly as base.Set stored it.
            if (this._data != null && bakedConfig != null)
            {
                this._data.unityAssets = bakedConfig.unityAssets;
                this._data.unityAssetBundles = bakedConfig.unityAssetBundles;

                // Both private by-id fields are set to null right after the lists are swapped.
                ClearPrivateField("unityAssetsById", this._data);
                ClearPrivateField("unityAssetBundlesById", this._data);
            }
        }
    }

    public void ClearPrivateField(string fieldName, object instance)
    {
        // GetField returns null when the type has no private instance field of that name, and
        // SetValue then throws, so the name must match exactly.
        FieldInfo privateFieldInfo = instance.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
        privateFieldInfo.SetValue(instance, null);
    }

    public IEnumerator PreloadGameConfig()
    {
        if (FeatureFlags.CheckFlag("preloadGameScalingSprites", false))
        {
            // Polls every 10 seconds, not every frame, until all three objects exist.
            while (ServerTime.Instance == null || Session.Instance == null || Session.Instance.Profile == null)
            {
                yield return new WaitForSeconds(10);
            }

            foreach (EvolutionMaterialTemplate evolutionMaterial in this.Data.evolutionMaterials)
            {
                PreloadEvolutionMaterial(evolutionMaterial);
            }
        }
    }

    private void PreloadEvolutionMaterial(EvolutionMaterialTemplate evolutionMaterial)
    {
        TryLoadLiveScalingSprite(evolutionMaterial.uiScalingSprite_id);
        TryLoadLiveScalingSprite(evolutionMaterial.uiIconScalingSprite_id);
    }

    private void TryLoadLiveScalingSprite(string imageId)
    {
        // Ids not recognised as live scaling sprites are skipped; the others are fetched by base
        // URL and version, with null as the second argument.
        if (ResourceLoader.IsLiveScalingSprite(imageId))
        {
            CachedURLImageLoader.Instance.Load(
                ResourceLoader.GetLiveBaseUrl(imageId),
                null,
                ResourceLoader.GetLiveVersion(imageId));
        }
    }
}
