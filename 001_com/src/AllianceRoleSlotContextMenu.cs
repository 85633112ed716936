/*
 * Context menu for one role slot: it draws title, description, bonus text and up to four buttons
 * from the state of the AllianceRolePortrait on the same object. Awake takes over the portrait's
 * OnRefresh so every portrait refresh redraws the menu. It also wires the buttons to three public
 * actions that Setup reassigns for each state. Role changes start ChangeAllianceRoleCommand
 * coroutines, removals from the default role go through KickAllianceMemberCommand's confirmation,
 * and the menu redraws right after starting them. Every permission check goes through the local
 * player's CanKickOrChangeRole.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using comms;
using raksha;
using UnityEngine;

/// <summary>
/// Guarantees the portrait that Awake fetches, so portrait is never null in this class.
/// </summary>
[RequireComponent(typeof(AllianceRolePortrait))]
public class AllianceRoleSlotContextMenu : AllianceContextMenu
{
    [SerializeField]
    UISprite roleIconSprite;
    [SerializeField]
    UILabel title;
    [SerializeField]
    UILabel desc;
    [SerializeField]
    UILabel bonusDesc;
    [SerializeField]
    ButtonSymbol slotButton;
    [SerializeField]
    ButtonSymbol topContextButton;
    [SerializeField]
    ButtonSymbol bottomContextButton;
    [SerializeField]
    ButtonSymbol removeFromRoleButton;

    Alliance alliance;
    AllianceRolePortrait portrait;

    /// <summary>
    /// Called by the slot, top and bottom buttons; a null action makes the click do nothing. Setup
    /// sets them only for the Empty and Filled states, and Locked hides those buttons instead.
    /// </summary>
    public System.Action slotAction;
    public System.Action onClickAction1;
    public System.Action onClickAction2;

    void Awake()
    {
        portrait = GetComponent<AllianceRolePortrait>();
        // Plain assignment replaces any other OnRefresh listener on the portrait.
        portrait.OnRefresh = Refresh;

        if (slotButton != null)
            slotButton.OnClick += (button) => { if (slotAction != null) slotAction.Invoke(); };
        if(topContextButton != null)
            topContextButton.OnClick += (button) => { if (onClickAction1 != null) onClickAction1.Invoke(); };
        if (bottomContextButton != null)
            bottomContextButton.OnClick += (button) => { if (onClickAction2 != null) onClickAction2.Invoke(); };
        if(removeFromRoleButton != null)
        {
            removeFromRoleButton.OnClick += (button) =>
            {
                // A member can't be demoted below the default role, so removing one from it means
                // kicking them, after confirmation.
                if(portrait.Role.id == Config.Shared.globals.allianceDefaultRole.id)
                {
                    AskToKickPlayer();
                }
                else
                {
                    // Demotes the shown member to the default role; Refresh is called right after
                    // starting the command, not from a completion callback.
                    comms.ChangeAllianceRoleCommand.StartCoroutine(portrait.CurrentMember, Config.Shared.globals.allianceDefaultRole);
                    Refresh();
                }
            };
        }
    }

    private void Refresh()
    {
        Setup(portrait.Role, portrait.order);
    }

	public void Setup(AllianceRole role, int order){
        // callOnRefresh is false because portrait.OnRefresh is this menu's Refresh, which calls
        // Setup again.
        portrait.Setup(role, order, false);

        switch (portrait.CurrentState)
        {
            case AllianceRolePortrait.EState.Locked:
                // Locked slots show the role's male-form labels and hide every button.
                SetRoleLabels(role, false);
                GameObjectUtils.SetActiveIfExists(topContextButton, false);
                GameObjectUtils.SetActiveIfExists(slotButton, false);
                GameObjectUtils.SetActiveIfExists(removeFromRoleButton, false);
                GameObjectUtils.SetActiveIfExists(bottomContextButton, false);
                break;
            case AllianceRolePortrait.EState.Empty:
                SetRoleLabels(role, false);
                GameObjectUtils.SetActiveIfExists(topContextButton, false);
                GameObjectUtils.SetActiveIfExists(removeFromRoleButton, false);
                // SetButtonTextIfExists also activates and enables the button, so the visibility
                // and enabled rules below have to come after it.
                SetButtonTextIfExists(bottomContextButton, Lang.Tran("alliance-add-role-member", "RoleName", Lang.Tran(AllianceUtils.GetNameIdSingular(role)), null));
                // True when at least one other member could be moved into this role.
                var canEmpty = GetPlayersThatCanBeChangedOrKicked().Count > 0;

                if (bottomContextButton != null)
                {
                    // The default role's open slots get no add button.
                    if (role == AllianceUtils.GetDefaultRole())
                    {
                        GameObjectUtils.SetActiveIfExists(bottomContextButton, false);
                    }
                    else if (canEmpty)
                    {
                        if (!CanChangeCurrentMember())
                        {
                            // Without permission the button is not switched off; a click on it
                            // reaches the no-permission dialog in ChangePlayersForThisRole.
                            bottomContextButton.EnableUsingDisabledState();
                        }
                        else
                        {
                            bottomContextButton.Enabled = true;
                        }
                    }
                    else
                    {
                        bottomContextButton.Enabled = false;
                    }
                }

                GameObjectUtils.SetActiveIfExists(slotButton, canEmpty);
                // In an empty slot both the bottom button and the slot itself open the member
                // picker.
                onClickAction2 = ChangePlayersForThisRole;
                slotAction = ChangePlayersForThisRole;
                break;
            case AllianceRolePortrait.EState.Filled:
                var member = portrait.CurrentMember;
                // Labels follow the occupant's own role and gender form.
                SetRoleLabels(member.Role, member.IsFemale);
                SetButtonTextIfExists(topContextButton, Lang.Tran("visit-player", "VISIT PLAYER"));
                SetButtonTextIfExists(bottomContextButton, Lang.Tran("change-player", "CHANGE PLAYER"));
                // Remove is shown only with permission over this role and never for the creator
                // role.
                GameObjectUtils.SetActiveIfExists(removeFromRoleButton, CanChangeCurrentMember() && portrait.Role != AllianceUtils.GetCreatorRole());
                // In a filled slot, clicking the slot or the top button offers a visit, and the
                // bottom button opens the picker.
                slotAction = AskPlayerVisit;
                onClickAction1 = AskPlayerVisit;
                onClickAction2 = ChangePlayer;
                var canChange = GetPlayersThatCanBeChangedOrKicked().Count > 0;

                if (bottomContextButton != null)
                {
                    if (canChange)
                    {
                        if (!CanChangeCurrentMember())
                        {
                            bottomContextButton.EnableUsingDisabledState();
                        }
                        else
                        {
                            bottomContextButton.Enabled = true;
                        }
                    }
                    else
                    {
                        bottomContextButton.Enabled = false;
                    }
                }

                GameObjectUtils.SetActiveIfExists(slotButton, canChange);
                break;
        }
    }

    private void AskPlayerVisit()
    {
        // The Visit lambda reads CurrentMember again when clicked, so it uses whoever holds the
        // slot at that moment.
        if (portrait.CurrentMember == null)
            return;
        var dlg = new BasicDialog.DialogData("title-headline-1");
        dlg.Title = Lang.Tran("visit-confirm-title", "Visit");
        dlg.Headline = Lang.Tran("visit-confirm-headline", "Are you sure?");
        dlg.Body = Lang.Tran("visit-confirm", "name", portrait.CurrentMember.Name, "Do you want to visit [name]?");

        var buttons = new Dictionary<string, System.Action>();
        buttons.Add(Lang.Tran("cancel", "Cancel"), null);
        buttons.Add(Lang.Tran("visit", "Visit"), () =>  {
            comms.GetPlayerCommand.StartVisitCoroutine(portrait.CurrentMember.Clide, null, null, null);
        });

        dlg.Buttons = buttons;
        BasicDialog.Show(dlg);
    }

    private void OnLockedRoleClicked()
    {
        // Shows an information dialog with no buttons set on it.
        var dlg = new BasicDialog.DialogData("title-headline-2");
        dlg.Title = Lang.Tran("role-locked-title", "Role Locked");
        dlg.Headline = Lang.Tran("role-locked-headline", "Sorry!");
        dlg.Body = Lang.Tran("role-locked-desc", "This role is locked, please upgrade your Kingdom to unlock!");
        BasicDialog.Show(dlg);
    }

    private void ChangePlayer()
    {
        ChangePlayersForThisRole();
    }

    /// <summary>
    /// Order: permission check, gather eligible members, hide this menu, then show either a
    /// no-members notice or a leaderboard picker; both dialogs reactivate the menu when closed.
    /// </summary>
    private void ChangePlayersForThisRole()
    {
        if (!CanChangeCurrentMember())
        {
            var dlg = new BasicDialog.DialogData("title-headline-2");
            dlg.Title = Lang.Tran("role-change-no-permission-title", "Role Change");
            dlg.Headline = Lang.Tran("role-change-no-permission-headline", "You do not have permission!");
            // The body text depends on whether the serialized role reference has the id "Lord".
            if (portrait.role.id == "Lord")
            {
                dlg.Body = Lang.Tran("PlayerCantChangeLord", "You must be a King to do this");
            }
            else
            {
                dlg.Body = Lang.Tran("PlayerCantChangeMember", "You must be a Lord to do this");
            }
            BasicDialog.Show(dlg);
            return;
        }

        var members = GetPlayersThatCanBeChangedOrKicked();

        // Hidden while the dialog is open; the Closed handlers reactivate it only if the component
        // still exists.
        gameObject.SetActive(false);

        if (members.Count == 0)
        {
            var dlg = new BasicDialog.DialogData("title-headline-2");
            dlg.Title = Lang.Tran("alliance-nomembers-title", "Your Kingdom");
            dlg.Headline = Lang.Tran("alliance-nomembers-headline", "Alliance empty!");
            dlg.Body = Lang.Tran("alliance-nomembers", "There are no Kingdom Members");
            var basicDialog = BasicDialog.Show(dlg);
            basicDialog.Closed += (closedDialog) => { if (this) { gameObject.SetActive(true); } };
        }
        else
        {
            SingleLeaderboardDialog leaderboard = SingleLeaderboardDialog.Show();
            leaderboard.Closed += (closedDialog) => { if (this) { gameObject.SetActive(true); } };

            leaderboard.SetMembersLeaderboard(members, (leaderboardItem) => 
            {
                // The picker callback can outlive this component, so it does nothing once it is
                // destroyed.
                if (this)
                {
                    leaderboard.Close();
                    var myMembership = Session.Instance.Profile.AllianceMembership;
                    AllianceMember otherMember = portrait.CurrentMember;
                    // Two separate commands are started: first the current occupant, unless it is
                    // the local player, drops to the default role, then the picked member takes
                    // this role.
                    if (otherMember != null && otherMember != myMembership)
                    {
                        // We're replacing another member in this role, so change the other member to a member
                        comms.ChangeAllianceRoleCommand.StartCoroutine(otherMember, Config.Shared.globals.allianceDefaultRole);
                    }
                    comms.ChangeAllianceRoleCommand.StartCoroutine(leaderboardItem.allianceMember, portrait.Role);
                    Refresh();
                }
            }, LeaderboardType.UnknownLeaderboard);
        }
    }

    private void AskToKickPlayer()
    {
        if (portrait.CurrentMember == null)
            return;
        comms.KickAllianceMemberCommand.KickWithConfirmation(portrait.CurrentMember, (kicked) => { if (kicked) { Refresh(); } });
    }

    /// <summary>
    /// Eligible members are everyone except the local player and current holders of this role. The
    /// local player must be allowed to change both this role and the candidate's current role, so
    /// the list is empty without permission over this role.
    /// </summary>
    private List<AllianceMember> GetPlayersThatCanBeChangedOrKicked()
    {
        var myMembership = Session.Instance.Profile.AllianceMembership;
        return myMembership.Alliance.Members.AllMembers.FindAll(m => 
            m.Clide != myMembership.Clide
            && m.Role.id != portrait.Role.id
            && myMembership.CanKickOrChangeRole(portrait.Role)
            && myMembership.CanKickOrChangeRole(m.Role)
        );
    }

    private bool CanChangeCurrentMember()
    {
        return Session.Instance.Profile.AllianceMembership.CanKickOrChangeRole(portrait.Role);
    }

    void SetRoleLabels(AllianceRole role, bool isFemale)
    {
        if (title != null)
            title.text = Lang.Tran(AllianceUtils.GetNameIdSingular(role, isFemale));
        if (desc != null)
        {
            var descId = AllianceUtils.GetDescId(role, isFemale);
            // Falls back to the other gender's description id when the requested one has no
            // translation.
            if (!Lang.HasTran(descId))
                descId = AllianceUtils.GetDescId(role, !isFemale);
            desc.text = Lang.Tran(descId);
        }
        if (bonusDesc != null)
        {
            bonusDesc.text = ConfigUtils.GetRoleBonusDescription(role);
            // The bonus label is hidden when the role has no bonus text.
            bonusDesc.enabled = !string.IsNullOrEmpty(bonusDesc.text);
        }
    }

    void SetButtonTextIfExists(ButtonSymbol button, string text)
    {
        if (button != null)
        {
            // Sets the button active and enabled as a side effect, not just its text.
            button.gameObject.SetActive(true);
            button.Enabled = true;
            button.SetText(text);
        }
    }
}
