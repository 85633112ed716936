/*
 * On start, loads the baked config's title-screen texture into this object's UISprite. Nothing is
 * loaded when there is no baked config or no texture.
 */
using UnityEngine;

using com.torvinex.wolf.config;

[RequireComponent(typeof(AutoReleaseTextureSprite))]
public class TitleScreenSprite : MonoBehaviour
{
    void Start ()
    {
        GameConfig gameConfig = Config.GameHandle.BakedConfig;
        if (gameConfig != null && gameConfig.uiConfig.titleScreenTexture != null)
        {
            ResourceLoader.Instance.LoadInto(
                this.GetComponent<UISprite>(),
                gameConfig.uiConfig.titleScreenTexture);
        }
    }
}
