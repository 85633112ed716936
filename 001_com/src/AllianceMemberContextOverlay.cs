/*
 * Shows a context menu for one alliance member, anchored to a tracked transform, with role-change
 * and kick actions. Set stores the member and starts tracking. Start reads that member to enable
 * the change buttons and fill the title, so Set must be called before Start runs; otherwise they
 * keep their prefab state. ChangeRoleClicked and KickClicked close the overlay first, then hand
 * off to a confirmation dialog or a command.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;

public class AllianceMemberContextOverlay : BaseContextMenuOverlay
{
    [SerializeField]
    private UILabel TitleLabel;

    [SerializeField]
    private GameObject Arrow;

    [SerializeField]
    private List<ButtonSymbol> ChangeButtons;

	private AllianceMember member;

    protected override void Start()
    {
        base.Start();

        if (null != member)
        {
            // Every change button shares one enabled state: whether the local player may kick or
            // change this member's role.
            bool canChange = Session.Instance.Profile.AllianceMembership.CanKickOrChangeRole(member);
            foreach (ButtonSymbol butt in ChangeButtons)
            {
                if (butt)
                {
                    butt.Enabled = canChange;
                }
            }

            if (TitleLabel)
            {
                TitleLabel.text = member.GetTitledName();
            }
        }
    }

    public void Set(AllianceMember member, Transform t, Vector3 offset)
    {
        this.member = member;

        this.Track(t, offset);
    }

    /// <summary>
    /// Clamps the vertical offset to the bound widget's height minus 50, then moves the arrow by
    /// the opposite offset so it keeps pointing at the tracked spot while the menu is shifted. E.g.
    /// height 300 and offset.y 280 give y 250 and an arrow at y -250. Only the upper bound on y is
    /// applied; x passes through unchanged.
    /// </summary>
    protected override void OnFitWithinScreenOffset(Vector3 offset)
    {
        if (BoundWidget)
        {
            float maxAllowedHeight = BoundWidget.height - 50;
            if (offset.y > maxAllowedHeight)
            {
                offset.y = maxAllowedHeight;
            }
        }

        Arrow.transform.localPosition = -offset;
    }

    public void ChangeRoleClicked()
    {
        Close();

        AllianceRole[] changableRoles = Session.Instance.Profile.AllianceMembership.GetChangableRolesToMember(member);

		Debug.Log(changableRoles, this.transform);

        // "Cancel" is added first with no action, so choosing it only closes the dialog. The other
        // keys are localised role names, so a later role with the same text replaces an earlier
        // entry.
        Dictionary<string, System.Action> buttons = new Dictionary<string, System.Action>();
        buttons["Cancel"] = null;
        foreach (var changeRole in changableRoles)
        {
            // Copied into a local that the button's lambda captures.
            var role = changeRole;

            // The member's current role and roles hidden for this alliance get no button.
            if (role == member.Role)
            {
                continue;
            }

            string roleName = AllianceUtils.GetLocalisedRoleSingular(role, member.IsFemale);
            bool isFull = member.Members.IsRoleFullForMember(member, role);

            bool isShowable = AllianceUtils.ShouldShowRole(role, member.Alliance);

            if (!isShowable)
            {
                continue;
            }

            // Full roles stay listed with a " (FULL)" suffix. Choosing one shows an explanation
            // dialog instead of sending the role-change command.
            if (isFull)
            {
                roleName += " (FULL)";
            }

            buttons[roleName] = () => {
                if (isFull)
                {
                    var data = new BasicDialog.DialogData("title-headline-2")
                    {
                        Title = Lang.Tran("role-full-title", "Role Full"),
                        Headline = Lang.Tran("role-full-headline", "Sorry!"),
                        Body = Lang.Tran("role-full-desc", "role", AllianceUtils.GetLocalisedRoleSingular(role, false), "[role] role is full."),
                    };

                    BasicDialog.Show(data);
                }
                else
                {
                    ChangeAllianceRoleCommand.StartCoroutine(member, role);
                }
            };
        }

        var dialogData = new BasicDialog.DialogData("title-headline-1")
        {
            Title = Lang.Tran("change-role-confirm-title", "Change Role"),
            Headline = Lang.Tran("change-role-confirm-headline", "Are you sure?"),
            Buttons = buttons,
            Body = Lang.Tran("change-role-confirm-desc", "player", member.Name, "Change role of [player]"),
        };

        BasicDialog.Show(dialogData);
    }

    public void KickClicked()
    {
        Close();
        // The confirmation flow is started with null as its second argument.
        KickAllianceMemberCommand.KickWithConfirmation(member, null);
    }
}
