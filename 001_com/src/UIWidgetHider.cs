/*
 * Each frame keeps hideObject active only while this widget's final alpha is above 0.1.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class UIWidgetHider : MonoBehaviour
{
    [SymbolInternal]
    public GameObject hideObject;

    private UIWidget widget;

    void Start()
    {
        widget = GetComponent<UIWidget>();
    }

    void Update()
    {
        GameObjectUtils.SetActiveIfExists(hideObject, widget.finalAlpha > 0.1f);
    }
}
