/*
 * Renders one row of the totaliser list. A null reward shows the placeholder node; otherwise the
 * row shows the points cost, a portrait of the first configured reward and a progress bar.
 * Populate sets the fixed content and stores the event, parent panel and reward, then Refresh
 * picks the collected state or the in-progress state from the player's current score.
 * PurchaseCurrency buys the tier through the event and refreshes the whole parent panel when the
 * purchase callback fires.
 */
using UnityEngine;
using Wolf;

public class PointsEventStatusPanelItem : MonoBehaviour
{
    [SerializeField] GameObject nullNode;
    [SerializeField] GameObject normalNode;
    [SerializeField] GameObject collectedNode;
    [SerializeField] GameObject buyNode;
    [SerializeField] GameObject noBuyNode;
    [SerializeField] GameObject selectedBackground;
    [SerializeField] ResourceAmountSymbol[] costResources;
    [SerializeField] PortraitPanelSymbol[] rewardPortraits;
    [SerializeField] BarSymbol progressBar;
    [SerializeField] GameObject balanceNode;
    [SerializeField] ResourceAmountSymbol balanceResourceAmount;

    com.torvinex.wolf.liveconfig.PointsEvent pointsEvent;
    PointsEventStatusPanel parentPanel;
    com.torvinex.wolf.liveconfig.TotaliserReward totaliserReward;

    public void Populate(PointsEventStatusPanel parent, com.torvinex.wolf.liveconfig.PointsEvent eventData, com.torvinex.wolf.liveconfig.TotaliserReward itemReward, long timeStamp)
    {
        pointsEvent = eventData;
        parentPanel = parent;
        totaliserReward = itemReward;
        if(itemReward == null)
        {
            GameObjectUtils.SetActiveIfExists(nullNode, true);
            GameObjectUtils.SetActiveIfExists(normalNode, false);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(normalNode, true);
            GameObjectUtils.SetActiveIfExists(nullNode, false);
    
            foreach(ResourceAmountSymbol resourceAmount in costResources)
            {
                // Every cost symbol shows the same score icon and required points.
                resourceAmount.SetCustomIcon(pointsEvent.GetScoreIcon());
                resourceAmount.SetAmount(itemReward.eventPointsRequired);
            }

            com.torvinex.wolf.config.BaseReward reward = GetShowReward(totaliserReward);
            if(reward != null)
            {
                foreach(PortraitPanelSymbol rewardPortrait in rewardPortraits)
                {
                    rewardPortrait.SetTemplate(reward, 1);
                    // Booster rewards get an explicit title from the reward string with quantity
                    // 1, replacing the one the template set.
                    if(reward is com.torvinex.wolf.config.BattleBoosterReward)
                    {
                        rewardPortrait.Title = ConfigUtils.GetBaseRewardString(reward,1,true);
                    }
                }
            }

        }

        Refresh(eventData, timeStamp);
    }

    public void Refresh(com.torvinex.wolf.liveconfig.PointsEvent eventData, long timeStamp)
    {
        pointsEvent = eventData;

        if(totaliserReward == null)
        {
            // Placeholder rows have nothing to update.
            return;
        }

        int currentScore = PointsEventExtension.GetCurrentScore(pointsEvent);

        // A score at or above the requirement marks the tier as reached, with a full bar, no buy
        // button and no highlight; for example, 250 points against a requirement of 200 takes this
        // branch.
        if(currentScore >= totaliserReward.eventPointsRequired)
        {
            GameObjectUtils.SetActiveIfExists(collectedNode, true);
            GameObjectUtils.SetActiveIfExists(balanceNode, false);
            GameObjectUtils.SetActiveIfExists(buyNode, false);
            GameObjectUtils.SetActiveIfExists(noBuyNode, true);
            GameObjectUtils.SetActiveIfExists(selectedBackground, false);
            progressBar.SetValue(1, 0);
        }
        else
        {
            GameObjectUtils.SetActiveIfExists(collectedNode, false);
            // balanceNode is shown here and then set again from selectableNode below, so its final
            // state follows selectableNode.
            GameObjectUtils.SetActiveIfExists(balanceNode, true);

            float percentage = 0f;
            // CalcTotaliserProgress returns whether this row is the selectable tier and writes the
            // bar fill into percentage.
            bool selectableNode = pointsEvent.CalcTotaliserProgress(totaliserReward, currentScore, out percentage);

            if(progressBar != null)
            {
                progressBar.SetValue(percentage, 1);
            }
            
            GameObjectUtils.SetActiveIfExists(selectedBackground, selectableNode);
            GameObjectUtils.SetActiveIfExists(balanceNode, selectableNode);

            if(selectableNode && balanceResourceAmount != null)
            {
                balanceResourceAmount.SetCustomIcon(pointsEvent.GetScoreIcon());
                balanceResourceAmount.SetAmount(currentScore);
            }
            
            // Buying needs both the selectable tier and the event allowing purchase at this
            // timestamp; noBuyNode always shows the opposite of buyNode.
            bool canBuy = selectableNode && pointsEvent.CanPurchase(timeStamp);
            GameObjectUtils.SetActiveIfExists(buyNode, canBuy);
            GameObjectUtils.SetActiveIfExists(noBuyNode, !canBuy);
        }
    }

    public static com.torvinex.wolf.config.BaseReward GetShowReward(com.torvinex.wolf.liveconfig.TotaliserReward totaliserReward)
    {
        // Only the first reward id is used for display; an empty id list or an unknown id gives
        // null, and the row then shows no portrait.
        if(totaliserReward.eventRewardIds.Length > 0)
        {
            com.torvinex.wolf.config.EventReward reward = Config.Shared.GetEventRewardById(totaliserReward.eventRewardIds[0]);
            if(reward != null)
            {
                return reward.reward;
            }
        }

        return null;
    }

    public void PurchaseCurrency()
    {
        pointsEvent.PurchaseReward(totaliserReward, 
            delegate()
            {
                // The time is read when the callback runs, so the refresh uses the moment the
                // purchase completed rather than the populate timestamp.
                long timeStamp = BasicServerTime.Instance.GetCurrentTimeLongMs();
                parentPanel.Refresh(pointsEvent, timeStamp);
            }
        );
    }
}
