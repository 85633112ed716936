/*
 * Tabbed guardian dialog. Selecting the season tab retitles the dialog with the season's name, and
 * any other tab restores the title captured at Start. Each frame, if no visible season exists, the
 * season tab is disabled, and if it was active the battle tab is selected instead.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;

public class GuardianSeasonActiveDialog : BaseDialog 
{
    [SerializeField]
	private ButtonSymbol battleTab;

    [SerializeField]
	private ButtonSymbol leaderboardTab;

    [SerializeField]
	private ButtonSymbol seasonTab;

    [SerializeField]
	private ButtonSymbol aboutTab;

    [SerializeField]
	private SATabbedUI tabs;

    string dialogTitle;

    protected override void Start()
    {
        base.Start();

        // The title is captured before any tab change can overwrite it.
        dialogTitle = Dialog != null ? Dialog.Title : null;
        tabs.TabChanged += HandleTabChanged;
        // Running Update once here sets the season tab state before the first frame.
        Update();
    }

    void HandleTabChanged (int tabIndex)
    {
        if (Dialog)
        {
            if (tabs.GetTab(tabIndex) == seasonTab)
            {
                PointsEvent season = UserProfile.Current.GuardianMode.FindVisibleSeason();
                if (season != null)
                {
                    Dialog.Title = Lang.Tran(season.eventName);
                }
            }
            else if(dialogTitle != null)
            {
                Dialog.Title = dialogTitle;
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        // Without a profile the season lookup below cannot run, so the check is skipped.
        if(!Session.HasProfile)
        {
            return;
        }
		
        PointsEvent season = Session.Instance.Profile.GuardianMode.FindVisibleSeason();
        if (season == null)
        {
            if(seasonTab)
            {
                seasonTab.Disable();
            }

            if (tabs.ActiveTab == seasonTab)
            {
                tabs.SetActiveTab(battleTab);
            }
        }
    }
}
