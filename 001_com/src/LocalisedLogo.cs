/*
 * Loads the custom logo set for the device language into the target texture, if one exists, and
 * resizes the widget to the texture's pixel size.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class LocalisedLogo : MonoBehaviour
{
    [SerializeField]
    private UITexture targetTexture;

    void Start()
    {
        if (targetTexture != null)
        {
            var langInfo = Config.Shared.GetLanguageAssetById( DeviceSettings.Language);
            if (langInfo != null && langInfo.customLogo != null)
            {
                ResourceLoader.Instance.LoadInto(targetTexture, langInfo.customLogo);
                targetTexture.MakePixelPerfect();
            }
        }
    }
}
