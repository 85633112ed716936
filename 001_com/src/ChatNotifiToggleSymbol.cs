/*
 * Opens the chat tab of the settings dialog on click, subscribing in Start to a ButtonSymbol on
 * the same GameObject when one exists.
 */
using UnityEngine;

public class ChatNotifiToggleSymbol : MonoBehaviour, Symbolic
{
    [SymbolInternal]
    public GameObject on;

    [SymbolInternal]
    public GameObject off;

    void Start()
    {
        var symbol = GetComponent<ButtonSymbol>();
        if (symbol)
        {
            symbol.OnClick += HandleOnClick;
        }
    }

    void HandleOnClick(ButtonSymbol button)
    {
        SettingsDialog.ShowChatSettingsTab();
    }
}
