using UnityEngine;

/// <summary>
/// Temporary measure to hook up the rendered alpha from a widget to a sprite
/// </summary>
[RequireComponent(typeof(UIWidget))]
public class UIWidgetSprite : MonoBehaviour
{
    private UIWidget widget;
    private SpriteRenderer[] renderers;

    private void Start()
    {
        widget = GetComponent<UIWidget>();
        renderers = GetComponentsInChildren<SpriteRenderer>();
    }

    /// <summary>
    /// Runs in LateUpdate so the widget's final alpha for this frame, after NGUI tweens and panel
    /// fades, is already settled before it is copied to the sprites.
    /// </summary>
    private void LateUpdate()
    {
        if (widget != null)
        {
            var finalAlpha = widget.finalAlpha;

            foreach (var r in renderers)
            {
                // Skips the write when the alpha already matches, so an unchanged frame leaves
                // every sprite color untouched.
                if (r.color.a != finalAlpha)
                {
                    var c = r.color;
                    c.a = finalAlpha;
                    r.color = c;
                }
            }
        }
    }
}
