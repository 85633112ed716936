/*
 * Represents one language entry in the language tab. Setup loads the flag icon, shows the selected
 * marker on the current language, and adds a click handler only to languages that are not already
 * selected. Choosing a language first loads its replacement font set if it has one, otherwise it
 * clears any font replacements. It then stores the new language, flags it as changed and restarts
 * the app.
 */
using com.torvinex.wolf.config;
using UnityEngine;

/**
 * Flag representing a language
 */
public class SettingsLanguageFlag : MonoBehaviour {

    [SerializeField]
    private UISprite imageSprite;

    [SerializeField]
    private ButtonSymbol flagButton;

    [SerializeField]
    private GameObject selectedIcon;

    public void Setup(LanguageAsset asset) {
        ResourceLoader.Instance.LoadInto(imageSprite, asset.selectIcon);

        var isSelected = DeviceSettings.Language == asset.id;
        selectedIcon.SetActive(isSelected);
        if (!isSelected) {
            flagButton.OnClick += (button) => {
                ChangeLanguage(asset.id);
            };
        }
    }

    private void ChangeLanguage(string newLanguage) {
        var fontAsset = FontReplacementSet.GetCustomFont( newLanguage );
        if (fontAsset != null) {
            // Reuses a loader component already on this object and adds one only when none is
            // found.
            var fontLoader = base.gameObject.GetComponent<FontReplacementSetLoader>();
            if (fontLoader == null) {
                fontLoader = base.gameObject.AddComponent<FontReplacementSetLoader>();
            }
            // The language is assigned in the load callback, so the restart waits until the font
            // set has loaded.
            fontLoader.Load( fontAsset, () => { AssignNewLanguage(newLanguage); } );
        } else {
            FontReplacementSet.Clear();
            AssignNewLanguage(newLanguage);
        }
    }

    private static void AssignNewLanguage(string newLanguage) {
        DeviceSettings.Language = newLanguage;
        DeviceSettings.LanguageChanged = true;
        App.Instance.Restart();
    }
}
