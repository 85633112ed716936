using UnityEngine;

/// <summary>
/// Shows the alliance gift button and opens the gift selection for the player's alliance
/// </summary>
public class GiftAllianceUI : MonoBehaviour
{
    [SerializeField] private ButtonSymbol giftButton;
    
    void Update()
    {
        // The button is shown only while the "allianceGifting" flag is on, and re-checked every
        // frame so a flag change applies without reopening.
        GameObjectUtils.SetActiveIfExists(giftButton, FeatureFlags.CheckFlag("allianceGifting"));
        
        if (giftButton)
        {
            giftButton.Enabled = CanGiftAlliance();        
        }        
    }
    
    bool CanGiftAlliance()
    {
        return UserProfile.Current.InAlliance;
    }

    public void OnGiftAllianceClicked()
    {
        if (CanGiftAlliance())
        {
            GiftAllianceSelectDialog.ShowGiftSelectAlliance(UserProfile.Current.Alliance.PopulateToTO());
        }
    }
}
