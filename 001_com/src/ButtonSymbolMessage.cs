/*
 * Forwards hover, press, click and double-click notifications to assignable delegates, only while
 * the component is enabled and a handler is set; Get attaches the component on demand so callers
 * can wire handlers directly.
 */
using UnityEngine;
using System;

public class ButtonSymbolMessage : MonoBehaviour 
{
    public Action<bool> OnHoverAction;
    public Action<bool> OnPressAction;
    public Action OnClickAction;
    public Action OnDoubleClickAction;

    private void OnHover(bool isOver)
    {
        // A disabled component drops the event, and an unset handler is skipped.
        if (enabled && OnHoverAction != null)
        {
            OnHoverAction(isOver);
        }
    }

    private void OnPress(bool isPressed)
    {
        if (enabled && OnPressAction != null)
        {
            OnPressAction(isPressed);
        }
    }

    private void OnClick()
    {
        if (enabled && OnClickAction != null)
        {
            OnClickAction();
        }
    }

    private void OnDoubleClick()
    {
        if (enabled && OnDoubleClickAction != null)
        {
            OnDoubleClickAction();
        }
    }

    static public ButtonSymbolMessage Get(GameObject go)
    {
        ButtonSymbolMessage existing = go.GetComponent<ButtonSymbolMessage>();
        // Returns any existing instance, so repeated Get calls on one object share the same
        // handlers.
        return existing != null ? existing : go.AddComponent<ButtonSymbolMessage>();
    }

    static public ButtonSymbolMessage Get(Component c)
    {
        return Get(c.gameObject);
    }
}
