/*
 * Heads-up display used while visiting another player's world, where the primary world's defensive
 * owner is the player being visited. Start fills in that player's name, alliance and honour, then
 * sets up a recruit button. The button's visibility and label depend on a feature flag, the
 * viewer's alliance role, whether both players share an alliance, a minimum castle level, free
 * alliance slots, the target's recruitment setting and whether a recruitment message was already
 * sent. Submitting the recruit dialog enqueues a command, records the message on the visit setup
 * and runs the button setup again.
 */
using System;
using UnityEngine;
using comms;
using com.torvinex.wolf.config;
using Com.TorviNex.LitJson;
using Com.TorviNex.Json;

/** HUD for visits.
 */
public class VisitHud : BaseHudUi {
    [SerializeField] private UILabel visitingPlayerName;

    [SerializeField] private UILabel visitingAllianceName;

    [SerializeField] private ResourceAmountSymbol visitingHonor;

    [SerializeField] private GameObject allianceNode;

    [SerializeField] private ButtonSymbol recruitButton;

    [SerializeField] private LabelSymbol recruitButtonLabel;

    string playerName = string.Empty;

    void Start() {
        // Initialize a private object that listens for tile selections, which lets us find out when a user clicks/touches the map
        // otherwise this Hud doesnt do any tile selections
        WorldSelectableUI.Create();

        EntityOwner owner = TileWorld.Primary.DefensiveOwner;
        // Null when the visited player has no profile, and the alliance node and name are hidden
        // in that case.
        Alliance alliance = owner.PlayerInfo.Profile != null ? owner.PlayerInfo.Profile.Alliance : null;
        GameObjectUtils.SetActiveIfExists(allianceNode, alliance != null);
        GameObjectUtils.SetActiveIfExists(visitingAllianceName, alliance != null);
        if (alliance != null) {
            PopulateUtil.Populate(visitingAllianceName, owner.PlayerInfo.Profile.Alliance.Name);
        }

        // Kept in a field so InviteButtonPressed can put the name into its confirmation text.
        playerName = owner.PlayerInfo.Name;
        PopulateUtil.Populate(visitingPlayerName, playerName);

        if (visitingHonor != null) {
            visitingHonor.SetAmount(TileWorld.Primary.DefensiveOwner.PlayerInfo.Profile.Resources.Get(ResourceType.Honour), false);
        }

        SetupRecruitButton();
    }

    private void SetupRecruitButton() {
        if (recruitButton != null) {
            // If the feature flag check fails, the button is hidden and nothing else about it is
            // set up.
            if (!FeatureFlags.CheckFlag("recruitWhenVisitPlayer", false)) {
                GameObjectUtils.SetActiveIfExists(recruitButton, false);
                return;
            }

            // should only show if I'm an alliance member who can approve joiners
            var isMyAlliance = false;
            var profileImIn = false;
            if (Session.Instance.Profile.InAlliance && Session.Instance.Profile != null) {
                AllianceMember membership = Session.Instance.Profile.AllianceMembership;
                // True only when the viewer has a membership whose role allows approving joiners.
                isMyAlliance = membership != null && membership.Role != null && membership.Role.approveJoiner == true;
            }
            
            // should not be in same alliance as the target
            bool isInTargetAlliance = TileWorld.Primary.DefensiveOwner.PlayerInfo.Profile.InAlliance;
            // Set when both players are in alliances with the same Id, which hides the button.
            if (isInTargetAlliance && Session.Instance.Profile.InAlliance && Session.Instance.Profile.Alliance.Id == TileWorld.Primary.DefensiveOwner.PlayerInfo.Profile.Alliance.Id) {
                profileImIn = true;
            } 
            
            // preconditions should have been met to show
            bool preconditionsPass = true; 
            
            // require a minimum castle level
            if (Config.Globals.recruitButtonMinCastleLevel != -1) {
                // A configured value of -1 turns this check off. For example, a minimum of 10
                // against a castle level of 9 fails and hides the button.
                preconditionsPass = TileWorld.Primary.DefensiveOwner.CastleLevel >= Config.Globals.recruitButtonMinCastleLevel;
            }

            bool shouldShow = isMyAlliance && !profileImIn && preconditionsPass;

            GameObjectUtils.SetActiveIfExists(recruitButton, shouldShow);

            // show the button differently if this player has already invited them
            bool allianceRecruitmentMessageExists = false;
            // Stays false when the world setup is not a VisitWorldSetup.
            VisitWorldSetup setup = TileWorld.Primary.Setup as VisitWorldSetup;
            if (setup != null) {
                allianceRecruitmentMessageExists = setup.AllianceRecruitmentMessageExists;
            }
   
            if (shouldShow) {
                bool buttonEnabled = true;
                string labelText = Lang.Tran("recruit-button");
                // The checks run in order and the first match wins. For example, a full alliance
                // that has already sent a message still shows the no-slots label. The
                // chat-settings check applies only when the target has chat settings.
                if (Session.Instance.Profile.Alliance.Members.Count >= Session.Instance.Profile.Alliance.Members.GetMaxMemberCount()) {
                    buttonEnabled = false;
                    labelText = Lang.Tran("recruit-button-no-slots-available");
                } else if (TileWorld.Primary.DefensiveOwner.PlayerInfo.Profile.profileExtraTo.chatSettings != null && !TileWorld.Primary.DefensiveOwner.PlayerInfo.Profile.profileExtraTo.chatSettings.allowRecruitment) {
                    buttonEnabled = false;
                    labelText = Lang.Tran("recruit-button-not-accepting-recruitment");
                }  else if (allianceRecruitmentMessageExists) {
                    buttonEnabled = false;
                    labelText = Lang.Tran("recruit-button-already-recruited");
                } 
                // These are set only when the button is shown; a hidden button keeps its previous
                // enabled state and label.
                recruitButton.Enabled = buttonEnabled;
                recruitButtonLabel.SetText(labelText);
            }
        }
    }

    public void InviteButtonPressed() {
        // The callback runs when the dialog finishes and acts only when the message was submitted.
        var dialog = MessageEntryDialog.Show(string.Empty, Lang.Tran("alliance-recruit-confirm", "playerName", playerName, "Recruit [playerName]"), Lang.Tran("alliance-recruit-cta", "Recruit"), obj => {
            if (obj.Submitted) {
                // Sends the typed message together with the visited player's Clide.
                SendRecruitmentCommand.CreateAndEnqueue(TileWorld.Primary.DefensiveOwner.PlayerInfo.Clide, obj.InputValue);
                VisitWorldSetup setup = TileWorld.Primary.Setup as VisitWorldSetup;
                if (setup != null) {
                    setup.AllianceRecruitmentMessageExists = true;
                }

                // Running the setup again after marking the message as sent switches the button to
                // the disabled already-recruited label.
                SetupRecruitButton();
            }

        });
        // The length limits are set after Show returns. A minimum of 0 allows an empty message,
        // and the maximum comes from the global config.
        if (dialog) {
            dialog.MinLength = 0;
            dialog.MaxLength = (int) Config.Globals.maxSendRecruitmentMessageLength;
        }
    }

    /// <summary>
    /// Opens the alliance info dialog on its Info tab, and does nothing when the visited player has
    /// no alliance.
    /// </summary>
    public void ShowAllianceInfo() {
        EntityOwner owner = TileWorld.Primary.DefensiveOwner;
        Alliance alliance = owner.PlayerInfo.Profile != null ? owner.PlayerInfo.Profile.Alliance : null;
        if (alliance != null) {
            AllianceInfoDialog.Show(alliance, AllianceInfoDialog.AllianceInfoTab.Info);
        }
    }

    public void ExitClicked() {
        // Ending the visit is handed to the world session's end-of-session handling.
        TileWorld.Primary.WorldSession.OnEndOfSession();
    }
    
    public static VisitHud Show()
    {
        UnityEngine.Object resource = ResourceLoader.Instance.Load("UI/VisitHud");
        // Returns null when the prefab resource fails to load.
        return resource ? RootUI.AddPrefab<VisitHud>(resource as GameObject) : null;
    }
}
