/*
 * Pins a text label above a world Transform. Show loads the prefab from UIConfig, falling back to
 * the shared baked config, adds it as a world-view overlay and then hands it its target and text.
 * Each Update converts the target's position plus the world-space Offset into a UI position.
 */
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Keeps a world anchored UI piece floating above its world position.
/// </summary>
public class FloatingTooltipOverlay : MonoBehaviour
{
    [SerializeField] private UILabel label;

    /// <summary>
    /// In world coordinates
    /// </summary>
    public Vector3 Offset = default(Vector3);
    Transform trackTransform;

    private void Set(Transform worldTransform, string text)
    {
        trackTransform = worldTransform;
        if (label)
        {
            label.text = text;
        }
    }

    void Update ()
    {
        if (trackTransform)
        {
            transform.position = TileViewUtils.UIPositionFromWorldView(trackTransform.position + Offset, transform);
        }
        else
        {
            // A destroyed target tests false, so the tooltip removes itself instead of staying
            // frozen at its last spot.
            Destroy(gameObject);
        }
    }

    // instantiate prefab and return component
    public static FloatingTooltipOverlay Show(Transform worldTransform, string text)
    {
        UnityAsset floatingTooltipOverlay = Config.UIConfig.floatingTooltipOverlay != null
          ? Config.UIConfig.floatingTooltipOverlay
          : Config.SharedBaked.uiConfig.floatingTooltipOverlay;

        UnityEngine.Object prefab = ResourceLoader.Instance.Load(floatingTooltipOverlay, false);
        // Returns null without creating anything if the prefab did not load.
        if (prefab != null)
        {
            FloatingTooltipOverlay overlay = WorldView.Current.AddOverlayUiPrefab<FloatingTooltipOverlay>(prefab);
            overlay.Set(worldTransform, text);
            return overlay;
        }
        return null;
    }

}
