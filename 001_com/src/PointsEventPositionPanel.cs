/*
 * Fills one side panel of the points event dialog with a description, foreground and background
 * sprites, a rank or position readout and an optional countdown. The serialized tab value picks
 * which text and heading the same prefab shows, so one component serves both the Rewards and
 * Members tabs. Populate blanks the position labels, which stay empty until SetPosition is called,
 * and ends by calling Refresh so the countdown starts at once.
 */
using UnityEngine;
using Wolf;

public class PointsEventPositionPanel : MonoBehaviour
{
    [SerializeField] Countdown countdownTimer;
    [SerializeField] UIScalingSprite foregroundImage;
    [SerializeField] UIScalingSprite backgroundImage;
    [SerializeField] UILabel positionTitleLabel;
    [SerializeField] UILabel positionLabel;
    [SerializeField] UILabel descriptionLabel;
    [SerializeField] PointsEventDialog.Tabs tab = PointsEventDialog.Tabs.Rewards;

    public void Populate(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent, long timeStamp)
    {
        // A tab other than Rewards or Members leaves the description label untouched.
        switch(tab)
        {
            case PointsEventDialog.Tabs.Rewards:
                PopulateUtil.Populate(descriptionLabel, Lang.Tran(pointsEvent.eventRewardDesc));
                break;
            case PointsEventDialog.Tabs.Members:
                PopulateUtil.Populate(descriptionLabel, Lang.Tran(pointsEvent.eventMembersDesc));
                break;
        }

        if(foregroundImage != null) { ResourceLoader.Instance.LoadInto(foregroundImage, ResourceLoader.Instance.GetScalingSpriteByID(pointsEvent.sidebarFGImage)); }
        if(backgroundImage != null) { ResourceLoader.Instance.LoadInto(backgroundImage, ResourceLoader.Instance.GetScalingSpriteByID(pointsEvent.sidebarBGImage)); }

        // Blanking here keeps an earlier value from showing while the position is still unknown.
        PopulateUtil.Populate(positionTitleLabel, string.Empty);
        PopulateUtil.Populate(positionLabel, string.Empty);

        Refresh(pointsEvent, timeStamp);
    }

    public void SetPosition(int position)
    {
        switch(tab)
        {
            case PointsEventDialog.Tabs.Rewards:
                PopulateUtil.Populate(positionTitleLabel, Lang.Tran("rank"));
                break;
            case PointsEventDialog.Tabs.Members:
                PopulateUtil.Populate(positionTitleLabel, Lang.Tran("Position"));
                break;
        }

        PopulateUtil.Populate(positionLabel, StringUtils.AddOrdinalLoc(position));
    }

    public void Refresh(com.torvinex.wolf.liveconfig.PointsEvent pointsEvent, long timeStamp)
    {
        // Refresh touches only the countdown, so it can be called repeatedly without reloading
        // sprites or text.
        if(countdownTimer != null)
        {
            PointsEventExtension.SetupCountdown(pointsEvent, countdownTimer, timeStamp);
        }
    }
}
