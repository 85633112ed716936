/*
 * Builds a dialog listing the video-ad chests currently available and lets the player pick one.
 * Show loads the prefab named in the video config, attaches it to the root UI, then fills a pooled
 * table with one item per chest.
 */
using UnityEngine;

public class VideoAdSelectDialog : BaseDialog
{
    [SerializeField] SAPooledUITable grid;
    [SerializeField] VideoAdSelectItem itemPrefab;

    public static VideoAdSelectDialog Show()
    {
        var prefabConfig = Config.VideoConfig.selectDialog;
        if (prefabConfig != null)
        {
            var prefab = ResourceLoader.Instance.Load(prefabConfig);
            if (prefab != null)
            {
                var popup = RootUI.AddDialogPrefab<VideoAdSelectDialog>(prefab);
                popup.Setup();
                return popup;
            }
        }
        // Returns null when the config entry is missing or the prefab fails to load, so callers
        // must check the result.
        return null;
    }

    void Setup()
    {
        var availableVideoChests = Session.Instance.VideoAds.GetAvailableVideoChests();

        grid.Populate(itemPrefab, availableVideoChests, (item, panel)=>
            {
                // Each item also receives this dialog so it can close it later.
                item.Setup(panel.chestId, this);
            });
    }
}
