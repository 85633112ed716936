/*
 * Switches between the battle and rewards sub-tabs from two buttons and shows the player's Honour
 * count. Enabling the object always returns it to the battle sub-tab.
 */
using UnityEngine;


public class GuardianBattleTab : MonoBehaviour
{
    [SerializeField]
    private UILabel rankLbl;

    [SerializeField]
    private GameObject battleSubTab;

    [SerializeField]
    private GameObject rewardsSubTab;

    [SerializeField]
    private ButtonSymbol rewardBtn;

    [SerializeField]
    private ButtonSymbol battleBtn;
    
    private void Start()
    {
        // Hookup events
        if (battleBtn)
        {
            battleBtn.OnClick += BattleTabClicked;
        }

        if (rewardBtn)
        {
            rewardBtn.OnClick += RewardsTabClicked;
        }

        if (rankLbl)
        {
            // Honour is read once in Start, so the label does not change while this tab stays
            // alive.
            rankLbl.text = StringUtils.AddCommasToNumber(UserProfile.Current.Resources.Get(com.torvinex.wolf.config.ResourceType.Honour));
        }
    }

    private void BattleTabClicked(ButtonSymbol button)
    {
        SetRewardsShown(false);
    }

    private void RewardsTabClicked(ButtonSymbol button)
    {
        SetRewardsShown(true);
    }

    private void SetRewardsShown(bool showrewards)
    {
        // The two sub-tabs are always set to opposite states, so exactly one is requested active.
        GameObjectUtils.SetActiveIfExists(battleSubTab, !showrewards);
        GameObjectUtils.SetActiveIfExists(rewardsSubTab, showrewards);
    }

    // Events always reset on enable
    private void OnEnable()
    {
        SetRewardsShown(false);
    }
}
