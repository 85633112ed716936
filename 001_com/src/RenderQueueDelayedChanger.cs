/*
 * Points m_target on every active RenderQueueModifier on this object and its children at
 * WidgetToUse. Start applies the widget once. Setting WidgetToUse after Start reapplies it at
 * once, while setting it before Start only stores it.
 */
using UnityEngine;

public class RenderQueueDelayedChanger : MonoBehaviour
{
    UIWidget widgetToUse;

    bool startHappened = false;

    public UIWidget WidgetToUse
    {
        get { return widgetToUse; }
        set
        {
            widgetToUse = value;

            if (startHappened)
            {
                UpdateTargetWidget();
            }
        }
    }

    void Start()
    {
        UpdateTargetWidget();
        startHappened = true;
    }

    void UpdateTargetWidget()
    {
        // A null widget leaves the modifiers' existing targets unchanged.
        if (widgetToUse != null)
        {
            RenderQueueModifier[] mods = gameObject.GetComponentsInChildren<RenderQueueModifier>();
            if (mods != null)
            {
                for (int i = 0; i < mods.Length; i++)
                {
                    if (mods[i] != null)
                    {
                        mods[i].m_target = widgetToUse;
                    }
                }
            }
        }
    }
}
