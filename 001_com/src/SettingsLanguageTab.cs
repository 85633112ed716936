/*
 * Builds the language tab's flag grid. It gathers the asset entry for every enabled language that
 * has one, sorts the entries by sortOrder in ascending order, and creates one flag per entry as a
 * child of the grid. Languages that are disabled or have no asset are skipped silently.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using System.Collections.Generic;
using UnityEngine;

/**
 * A tab for changing languages in the settings dialog
 */
public class SettingsLanguageTab : MonoBehaviour {
    [SerializeField]
    private UIGrid flagGrid;

    [SerializeField]
    private SettingsLanguageFlag flagPrefab;

    public void Start() {
        var finalAssets = new List<LanguageAsset>();
        foreach (var language in Config.LangConfig.languages) {
            if (language.enabled) {
                var assets = Config.Shared.GetLanguageAssetById(language.id);
                if (assets != null) {
                    finalAssets.Add(assets);
                }
            }
        }

        // sort the assets based on their sortOrder field
        if (finalAssets.Count > 0) {
            // The comparison uses the difference cast to int. For example, sortOrder 3 against 1
            // gives 2, so the entry with 3 is placed after the entry with 1.
            finalAssets.Sort((x, y) => { return (int)(x.sortOrder - y.sortOrder); });
        }

        foreach (var asset in finalAssets) {
            var flagObj = ResourceLoader.Instantiate(flagPrefab.gameObject) as GameObject;
            var flag = flagObj.GetComponent<SettingsLanguageFlag>();
            flag.Setup(asset);

            flagGrid.AddChild(flagObj.transform);

            // The scale is reset to one after the flag is added to the grid.
            flagObj.transform.localScale = Vector3.one;
        }
    }
}
