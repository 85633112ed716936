/*
 * At play start, sets the attached UILabel's text from a translation key, passes the label's
 * existing text as the fallback, and optionally upper-cases the result.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UILabel))]
public class LocaliseLabel : MonoBehaviour {

    public string Key;
    public bool ADAMise = false;

    void Awake()
    {
        if (!Application.isPlaying)
            return;
        ApplyText();
        // The component removes itself after applying the text, so the text is applied once; in
        // edit mode Awake returns early and the component stays.
        Destroy(this);
    }

    private void ApplyText()
    {
        if (!string.IsNullOrEmpty(Key))
        {
            var label = GetComponent<UILabel>();
            if (label)
            {
                string text = TorviNex.Lang.Lang.Tran(Key, !string.IsNullOrEmpty(label.text) ? label.text : null);
                if (ADAMise)
                {
                    text = text.ToUpper();
                }
                label.text = text;
            }
        }
    }
}
