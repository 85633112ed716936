/*
 * Runs the relic war bidding dialog. ShowForRelic instantiates the prefab and calls Setup, which
 * looks up the relic config and gets the war state, either passed in or fetched from RelicCache
 * with a callback. Each war state that arrives goes through RelicWarStateUpdated, which refreshes
 * the description, the current holder, the donation countdown and the enrol button's visibility.
 * SetupDialog fills the title, fee, image and state text once both Start and Setup have run;
 * hasStarted lets them run in either order. Clicking enrol sends a start-donations request, and on
 * success records the relic on the alliance info and moves to the alliance map; Close drops the
 * leaderboard subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using comms;
using com.torvinex.wolf.config;

public class RelicWarBiddingDialog : BaseDialog
{
    [SerializeField] private WolfButton enrolButton;
	[SerializeField] private ResourceAmountSymbol enrolCostSymbol;
    [SerializeField] private GameObject enrolRoot;
    [SerializeField] private GameObject textRoot;
    [SerializeField] private GameObject noLeaderboardItemsRoot;
    [SerializeField] private GameObject loadingItemsRoot;
    [SerializeField] private UILabel enrolRootLabel;
    [SerializeField] private UILabel textRootLabel;
    [SerializeField] private UIScalingSprite relicSprite;
    [SerializeField] private EmblemSymbol currentHolderEmblem;
    [SerializeField] private UILabel currentHolderText;
    [SerializeField] private Countdown countdown;
    [SerializeField] private GameObject countdownRoot;
    [SerializeField] private RelicBiddingLeaderboardLoader leaderboardLoader;
    [SerializeField] private CustomTextTooltipAnchor tooltip;
    
    private RelicData relicData;
    private com.torvinex.wolf.model.RelicWarStateTO relicWarState;
    
    /// <summary>
    /// Set in Start so that Setup knows whether Start has already run; SetupDialog is then called
    /// by whichever of the two runs last.
    /// </summary>
    private bool hasStarted;

    /// <summary>
    /// Result of GetBiddingScreenState. Only CAN_ENROL shows the enrol area; every other value
    /// shows an explanatory text from GetTextForState.
    /// </summary>
    private enum eBiddingScreenState
    {
        NOT_IN_ALLIANCE,
        CAN_ENROL,
        NOT_ROLE_FOR_ENROLLING,
        ALREADY_HAVE_RELIC,
        ALREADY_HAVE_THIS_RELIC,
        ALREADY_BIDDING_FOR_THIS_RELIC,
        ALREADY_BIDDING_FOR_ANOTHER_RELIC,
    }
    /// <summary>
    /// Last state computed by SetupDialog; SetupEntrolButton computes its own state instead of
    /// reading this field.
    /// </summary>
    private eBiddingScreenState biddingScreenState;

    /// <summary>
    /// Loads the bidding dialog prefab named in relic config, adds it to the root UI and sets it
    /// up. Returns null when the loaded resource is not a GameObject or the added object has no
    /// RelicWarBiddingDialog component.
    /// </summary>
    public static BaseDialog ShowForRelic(string relicId, com.torvinex.wolf.model.RelicWarStateTO _relicWarState)
    {
        var resource = ResourceLoader.Instance.Load(Config.Shared.relicConfig.relicWarBiddingDialog);
        GameObject dialog = resource as GameObject;
        if (dialog != null)
        {
            var gobj = RootUI.AddDialogPrefab(dialog);
            var dlg = gobj.GetComponent<RelicWarBiddingDialog>();
            if (dlg != null)
            {
                dlg.Setup(relicId, _relicWarState);
                return dlg;
            }
        }

        return null;
    }

    protected override void Start()
    {
        base.Start();

        if(enrolButton != null)
        {
            ButtonSymbol symbol = enrolButton.GetComponent<ButtonSymbol>();
            // The click handler is wired in code only when the button symbol has no ClickTarget
            // assigned.
            if (symbol && symbol.ClickTarget == null)
            {
                symbol.OnClick += button => EnrolButtonClicked();
            }
        }

        // Setup may have run before Start; setting the flag and then calling SetupDialog covers
        // that order.
        hasStarted = true;
        SetupDialog();
    }

    /// <summary>
    /// Needs a non-empty relicId that exists in config; otherwise it logs an error and leaves the
    /// dialog unpopulated. The loading indicator set here stays visible until LeaderboardUpdated
    /// reports a result.
    /// </summary>
    public void Setup(string relicId, com.torvinex.wolf.model.RelicWarStateTO _relicWarState)
    {
        if (string.IsNullOrEmpty(relicId))
        {
            Logger.ErrorCh("contests", "Null or empty relicId on RelicWarBiddingDialog setup");
            return;
        }
        
        GameObjectUtils.SetActiveIfExists( loadingItemsRoot, true );
        GameObjectUtils.SetActiveIfExists( noLeaderboardItemsRoot, false );

        relicData = Config.Shared.GetRelicById(relicId);
        if( relicData == null )
        {
            Logger.ErrorCh("contests", "No Relic found for id "+ relicId );
            return;
        }

        if (leaderboardLoader != null)
        {
            leaderboardLoader.relicId = relicData.id; // note - always setup the leaderboard since this doesn't have any UI down of the leaderboard
            leaderboardLoader.OnLeaderboardUpdated += LeaderboardUpdated;
        }

        relicWarState = _relicWarState;
        // With no state supplied, RelicCache returns any state it already holds, which is applied
        // at once, and it also takes a callback for a later arrival.
        if( _relicWarState == null )
        {
            relicWarState = RelicCache.Instance.GetRelicWarState(relicId, rws =>
            {
                // Uses Unity's destroyed-object comparison to ignore a callback that arrives after
                // this dialog has been destroyed.
                if (this == null)
                { return; }
                
                relicWarState = rws;
                RelicWarStateUpdated();
            });
            if( relicWarState != null )
            {
                RelicWarStateUpdated();
            }
            
        }
        else 
        {
            RelicWarStateUpdated();
        }

        // If Start has not run yet, Start calls SetupDialog itself.
        if( hasStarted )
        {
            SetupDialog();
        }
        
        if (tooltip != null && relicData != null)
        {
            tooltip.Set(Lang.Tran(relicData.name), Lang.Tran(relicData.description));
        }
       
    }

    /// <summary>
    /// Applies the current relicWarState to the UI and also accepts a null state. With null it
    /// keeps the existing description, shows the no-holder text, hides the countdown and, through
    /// SetupEntrolButton, hides the enrol button.
    /// </summary>
    private void RelicWarStateUpdated()
    {
        // note - always setup the leaderboard since this doesn't have any UI down of the leaderboard
        if (leaderboardLoader != null)
        {
            leaderboardLoader.SetRelicData(relicWarState);
        }
        
        
        if (relicWarState != null)
        {
            // A current holder does not count as a challenger: with numAlliancesInWar at 4, a held
            // relic gives 3 and an unheld one gives 4.
            int numChallengers = (int)((relicWarState.currentHolder == null) ? Config.Shared.relicConfig.numAlliancesInWar : Config.Shared.relicConfig.numAlliancesInWar - 1);
            Dialog.Desc = Lang.Tran("relic-bidding-desc", "number", numChallengers.ToString());
        }

        if (relicWarState != null && relicWarState.currentHolder != null)
        {
            GameObjectUtils.SetActiveIfExists( currentHolderEmblem, true );
            if( currentHolderEmblem != null )
            {
                currentHolderEmblem.Setup(relicWarState.currentHolder);
            }
            PopulateUtil.Populate(currentHolderText, relicWarState.currentHolder.name);

        }
        else
        {
            GameObjectUtils.SetActiveIfExists( currentHolderEmblem, false );
            PopulateUtil.Populate(currentHolderText, Lang.Tran("relic-no-current-holder"));
        }
        
        bool enabled = false;
        
        // The countdown to donationEndTime, given in Unix milliseconds, shows only while a
        // donation event exists and no league is set.
        if( countdown != null && relicWarState != null && relicWarState.donationEvent != null && relicWarState.league == null )
        {
            enabled = true;
            countdown.SetTargetTime(DateUtils.UnixMsToDateTime(relicWarState.donationEvent.donationEndTime));
        }
        GameObjectUtils.SetActiveIfExists( countdownRoot, enabled );
        
        SetupEntrolButton();
    }

    /// <summary>
    /// Shows the enrol button only in CAN_ENROL while RelicUtils reports the bidding phase. This
    /// switches the button's active state, whereas UpdateEnrollButton switches its Enabled flag.
    /// </summary>
    private void SetupEntrolButton()
    {
        var state = GetBiddingScreenState();
        bool enabled = false;

        if (state == eBiddingScreenState.CAN_ENROL)
        {
            if (relicWarState != null)
            {
                enabled = RelicUtils.InBiddingPhase(relicWarState);
            }
        }
        GameObjectUtils.SetActiveIfExists(enrolButton, enabled);
    }


    /// <summary>
    /// Removes the handler that Setup added, so the loader stops calling LeaderboardUpdated on this
    /// closed dialog.
    /// </summary>
    public override void Close()
    {
        base.Close();

        if (leaderboardLoader != null)
        {
            leaderboardLoader.OnLeaderboardUpdated -= LeaderboardUpdated;
        }

    }

    /// <summary>
    /// Runs after each leaderboard update. It hides the loading indicator and shows the empty-list
    /// message when the loader reports zero items.
    /// </summary>
    private void LeaderboardUpdated()
    {
        if (leaderboardLoader != null)
        {
            var hasItems = leaderboardLoader.ListCount > 0;
            GameObjectUtils.SetActiveIfExists(noLeaderboardItemsRoot, !hasItems);
            GameObjectUtils.SetActiveIfExists(loadingItemsRoot, false);

        }
    }


    /// <summary>
    /// Needs relicData from Setup. When Start runs before Setup, or Setup failed, it logs and
    /// returns; Setup then calls it again once Start has run.
    /// </summary>
    private void SetupDialog()
    {
        if (relicData == null)
        {
            Logger.ErrorCh("contests", "no relicData or relicWarState in bidding screen");
            return;
        }
        
        

        Dialog.Title = Lang.Tran(relicData.name);

		// With no registration fee, the cost symbol's sprite and label are hidden, while the
		// symbol object itself stays active.
		if (enrolCostSymbol != null)
        {
			if (relicData.relicType.registrationFee != null)
            {
				enrolCostSymbol.Set(relicData.relicType.registrationFee.type, relicData.relicType.registrationFee.amount);
			}
			else
            {
				GameObjectUtils.SetActiveIfExists (enrolCostSymbol.InternalSprite, false);
				GameObjectUtils.SetActiveIfExists (enrolCostSymbol.InternalLabel, false);
            }
		}

        if(relicSprite != null)
        {
            if (relicData.mainImage != null)
            {
                GameObjectUtils.SetActiveIfExists( relicSprite, true );
                ResourceLoader.Instance.LoadInto(relicSprite, relicData.mainImage);
            }
            else
            {
                GameObjectUtils.SetActiveIfExists( relicSprite, false );
            }
        }


        // The state decides whether the enrol area or the text area is shown. The text for
        // CAN_ENROL is always the empty string.
        biddingScreenState = GetBiddingScreenState();

        switch (biddingScreenState)
        {
            case eBiddingScreenState.CAN_ENROL:
                GameObjectUtils.SetActiveIfExists( enrolRoot, true );
                GameObjectUtils.SetActiveIfExists( textRoot, false );

                string text = GetTextForState(biddingScreenState);
                if( enrolRootLabel != null )
                {
                    enrolRootLabel.text = text;
                }
                // Syncs the button with the state just computed from the profile, even when no war
                // state update has happened since.
                SetupEntrolButton();
                break;


            case eBiddingScreenState.NOT_IN_ALLIANCE:
            case eBiddingScreenState.NOT_ROLE_FOR_ENROLLING:
            case eBiddingScreenState.ALREADY_HAVE_RELIC:
            case eBiddingScreenState.ALREADY_HAVE_THIS_RELIC:
            case eBiddingScreenState.ALREADY_BIDDING_FOR_THIS_RELIC:
            case eBiddingScreenState.ALREADY_BIDDING_FOR_ANOTHER_RELIC:
                GameObjectUtils.SetActiveIfExists( enrolRoot, false );
                GameObjectUtils.SetActiveIfExists(textRoot, true );
                string stateText = GetTextForState(biddingScreenState);
                if( textRootLabel != null )
                {
                    textRootLabel.text = stateText;
                }
                break;
        }
    }

    private string GetTextForState(eBiddingScreenState state)
    {
        switch (state)
        {
            case eBiddingScreenState.CAN_ENROL:
                return string.Empty;

            case eBiddingScreenState.ALREADY_BIDDING_FOR_THIS_RELIC:
                return Lang.Tran("relic-bid-already-bidding-this-relic");

            case eBiddingScreenState.ALREADY_BIDDING_FOR_ANOTHER_RELIC:
                return Lang.Tran("relic-bid-already-bidding-another-relic");

            case eBiddingScreenState.ALREADY_HAVE_RELIC:
                return Lang.Tran("relic-bid-already-own-another");

            case eBiddingScreenState.ALREADY_HAVE_THIS_RELIC:
                return Lang.Tran("relic-bid-already-own");

            case eBiddingScreenState.NOT_IN_ALLIANCE:
                return Lang.Tran("relic-bid-not-in-alliance");

            case eBiddingScreenState.NOT_ROLE_FOR_ENROLLING:
                // When a global bidding registration requirement is configured, the text comes
                // from the relic type's registration requirements evaluated against the session's
                // requirement context; otherwise a fixed localized string is used.
                if (Config.Shared.relicConfig.biddingRegistrationRequirement != null)
                {
                    // show requirements message
                    BasePredicate pred = BasePredicate.Create(relicData.relicType.registrationRequirements);
                    RequirementContext requirementContext = Session.Instance.RequirementContext;
                    return pred.GetShortMessage(requirementContext);
                }
                return Lang.Tran("relic-bid-not-role-to-register");

            default:
                return string.Empty;

        }
    }

    /// <summary>
    /// Checks run in priority order and the first match wins. For example, an alliance that owns
    /// this relic and also bids on another gets ALREADY_HAVE_THIS_RELIC. The role check decides
    /// between CAN_ENROL and NOT_ROLE_FOR_ENROLLING only when no earlier check matches. Needs
    /// relicData to be set.
    /// </summary>
    private eBiddingScreenState GetBiddingScreenState()
    {
        var profile = Session.Instance.Profile;
        
        if (!profile.InAlliance)
        {
            return eBiddingScreenState.NOT_IN_ALLIANCE;
        }

        if (RelicUtils.HasRelic(profile, relicData.id))
        {
            return eBiddingScreenState.ALREADY_HAVE_THIS_RELIC;
        }

        if (RelicUtils.HasAnyRelic(profile))
        {
            return eBiddingScreenState.ALREADY_HAVE_RELIC;
        }

        if (RelicUtils.ChallengingForRelic(profile, relicData.id))
        {
            return eBiddingScreenState.ALREADY_BIDDING_FOR_THIS_RELIC;
        }

        if (RelicUtils.ChallengingForAnyRelic(profile))
        {
            return eBiddingScreenState.ALREADY_BIDDING_FOR_ANOTHER_RELIC;
        }

        if (RelicUtils.IsRoleToBidWithRelic(profile, relicData.relicType))
        {
            return eBiddingScreenState.CAN_ENROL;
        }

        return eBiddingScreenState.NOT_ROLE_FOR_ENROLLING;

    }

    //=================================================
    // enrol buttons 
    //=================================================


    protected virtual void EnrolButtonClicked()
    {
        Debug.Log("<color=cyan>ENROL BUTTON CLICKED</color>");
        // The button is disabled for the duration of the request, and only a non-OK result enables
        // it again.
        UpdateEnrollButton(false);
        ReqStartRelicDonationsCommand.StartRelicDonations(relicData, result =>
            {
                if (result == ReqStartRelicDonationsCommand.eStartRelicDonationsResult.OK)
                {
                    // track event.  Don't send the cost since that's zero here.  When donating, we'll send the cost.
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    parameters.Add("ig_item", relicData.id);
                    parameters.Add("ig_item_group", Analytics.RELIC_ITEM_GROUP);
                    Analytics.TrackEvent("contest.enroll", parameters);
                           
                    // The bidding relic id is recorded and the alliance map opens on the relic's
                    // alliance project only when the profile is in an alliance whose info is
                    // loaded.
                    if (Session.Instance.Profile.InAlliance && Session.Instance.Profile.Alliance.Info != null)
					{
						Session.Instance.Profile.Alliance.Info.CurrentBiddingRelicId = relicData.id;
                        Session.Instance.Scenes.GotoAllianceMapAndSelectProjectByUpgradePath(relicData.relicType.allianceProject.upgradePath.id);
                    }
                }
                else
                {
                    // Every non-OK result enables the button again. FAIL and FAILED_REQUIREMENTS
                    // also show a dialog, and any other result shows nothing.
                    UpdateEnrollButton(true);
                    if (result == ReqStartRelicDonationsCommand.eStartRelicDonationsResult.FAIL)
                    {
                        BasicDialog.DialogData failure = new BasicDialog.DialogData("title-headline-2");
                        failure.Title = Lang.Tran("start-relic-donations-fail-title");
                        failure.Headline = Lang.Tran("start-relic-donations-fail-headline");
                        failure.Body = Lang.Tran("start-relic-donations-fail");
                        BasicDialog.Show(failure);
                    }
                    else if (result == ReqStartRelicDonationsCommand.eStartRelicDonationsResult.FAILED_REQUIREMENTS)
                    {
                        BasicDialog.DialogData failure = new BasicDialog.DialogData("title-headline-2");
                        failure.Title = Lang.Tran("relic-wars-register-req-not-met-title");
                        failure.Headline = Lang.Tran("relic-wars-register-req-not-met-headline");
                        // The body names the unmet registration requirement, built from the same
                        // predicate as the NOT_ROLE_FOR_ENROLLING text.
                        BasePredicate pred = BasePredicate.Create(relicData.relicType.registrationRequirements);
						RequirementContext context = Session.Instance.RequirementContext;
                        failure.Body = pred.GetShortMessage(context);
                        BasicDialog.Show(failure);
                    }
                }    
                
            }
        );

    }

    /// <summary>
    /// Switches whether the enrol button can be clicked and leaves its visibility to
    /// SetupEntrolButton.
    /// </summary>
    private void UpdateEnrollButton( bool enable )
    {
        if( enrolButton != null )
        {
            ButtonSymbol symbol = enrolButton.GetComponent<ButtonSymbol>();
            if( symbol != null )
            {
                symbol.Enabled = enable;
            }
        }
    }

    /// <summary>
    /// Clears the alliance's recorded bidding relic only when it equals relicId. A null or empty
    /// id, no alliance, or missing alliance info leaves the recorded id unchanged.
    /// </summary>
    public static void RemoveRelicRegisteredFor(string relicId)
    {
        if( Session.Instance.Profile.InAlliance )
        {
            if( Session.Instance.Profile.Alliance.Info != null && !string.IsNullOrEmpty( relicId )
                && Session.Instance.Profile.Alliance.Info.CurrentBiddingRelicId == relicId )
            {
                Session.Instance.Profile.Alliance.Info.CurrentBiddingRelicId = null;
            }
        }
    }
  
    //=================================================

}
