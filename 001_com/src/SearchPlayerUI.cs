using UnityEngine;

/// <summary>
/// Player search panel with a name input, search button, and player search result loader
/// </summary>
public class SearchPlayerUI : MonoBehaviour 
{
    [SerializeField] private UIInput input;
    [SerializeField] private ButtonSymbol searchButton;
    [SerializeField] private SearchPlayerLoader loader;

    void Start()
    {
        if (input)
        {
            // Limits the input to the configured maximum player name length.
            input.characterLimit = (int)Config.Shared.globals.maxPlayerName;
            input.onValidate = new UIInputBase.OnValidate(CharUtils.ValidateNameInput);
            WolfUIInput.Register(input);
        }
    }

    void Update()
    {
        if (searchButton)
        {
            searchButton.Enabled = CanSearch();
        }        
    }
    
    bool CanSearch()
    {
        // At least three characters are required; the button state and the click handler both use
        // this check.
        return input && input.value.Length >= 3;        
    }

    /// <summary>
    /// Start a search-player query
    /// </summary>
    public void OnSearchClicked()
    {
        if (CanSearch())
        {
            loader.doSearch(input.value);
        }
    }
}
