using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Confirm dialog which lets the user decide whether to prestige an ancient
/// </summary>
public class PrestigeConfirmDialog : BaseDialog
{
    [SerializeField] private UILabel textLabel;
    [SerializeField] private ButtonSymbol yesButton;

    /// <summary>
    /// Set by Show after the prefab is added and before Start runs; if it stays null, Start leaves
    /// every label as it is in the prefab.
    /// </summary>
    private com.torvinex.wolf.config.TitanTemplate titanTemplate;    
    
    /// <summary>
    /// Flag that is set only when the player clicks on the confirm button
    /// </summary>
    public bool Confirmed { get; private set; }
        
    /// <summary>
    /// Confirmed stays false on any other way of closing, so callers read it after close to decide
    /// whether to prestige.
    /// </summary>
    public void ConfirmClicked()
    {
        Confirmed = true;
        Close();
    }

    /// <summary>
    /// Populate the UI text elements with the details of the prestige which will be needed to be
    /// confirmed by the user
    /// </summary>
    protected override void Start()
    {
        base.Start();
        if (titanTemplate != null)
        {
            var ancientName = Lang.Tran(titanTemplate.name);
            Dialog.Title = Lang.Tran("confirm-prestige-title", new Dictionary<string, string>{{"ancient", ancientName}}, "Confirm [ancient] Prestige");
            var timeText = DateUtils.CreateFullTimeSpanString(TitanUtils.GetTimeForNextPrestige(), string.Empty);
            
            
            // Stays empty when there is no prestige result for this element type, so the body then
            // shows a blank item.
            string itemText = string.Empty;
            var resource = TitanUtils.GetPrestigingResult(titanTemplate.elementType);
            if (resource != null)
            {
               itemText = Lang.Tran(resource.name);
            } 
            
            textLabel.text = Lang.Tran(
                "confirm-prestige-body",
                new Dictionary<string, string> {
                    {"ancient", ancientName}, { "item", itemText }, { "time", timeText}
                },
                "Are you sure you want to reset the Ancient [ancient] back to level 1 in exchange for [item] after [time]"
            );
            yesButton.SetText(Lang.Tran("confirm-prestige-yes", "Yes, Prestige Ancient"));
        }
    }

    /// <summary>
    /// Call this function to show the dialog,
    /// which is added through RootUI.
    /// </summary>
    public static PrestigeConfirmDialog Show(com.torvinex.wolf.config.TitanTemplate _titanTemplate)
    {
        var dialog = ResourceLoader.Instance.Load(Config.UIConfig.prestigeConfirmDialog);
        // Returns null when the prefab fails to load, so callers must check the result.
        if (dialog)
        {
            var d = RootUI.AddDialogPrefab<PrestigeConfirmDialog>(dialog);
            d.titanTemplate = _titanTemplate; 
            return d;
        }

        return null;
    }
}
