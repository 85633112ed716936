using UnityEngine;

/// <summary>
/// Make UISprite to display with pixel perfect
/// </summary>
public class PixelPerfectUISprite : MonoBehaviour {
    /// <summary>
    /// UISprite takes priority, and UITexture is used only when there is no sprite. This runs once,
    /// so later size changes are not snapped again.
    /// </summary>
    void Start()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite)
        {
            sprite.MakePixelPerfect();
        }
        else
        {
            UITexture texture = GetComponent<UITexture>();
            if (texture)
            {
                texture.MakePixelPerfect();
            }
        }
    }
}
