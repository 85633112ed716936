/*
 * Turns alliance membership notifications into dialogs through static entry points for being
 * kicked, having a role changed and joining. Each builds translation arguments from the
 * notification. All but the promotion case go through ShowSimple, which loads the dialog prefab
 * and shows only the simple layout. The dialog asset comes from the shared migration config, and
 * from the baked config when that entry is null.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class AllianceRoleChangeDialog : BaseDialog
{
	private AllianceMembershipNotification notification;
	public GameObject SimpleNode;
	public GameObject PromotedNode;
    public UILabel TitleLabel;
    public UILabel DescLabel;

    #region Unity
    [SerializeField]
	[Header("Promoted")]
	private UILabel RoleNameLabel;
	[SerializeField]
	private UILabel RoleBenefitLabel;

    protected override void Start()
    {
        base.Start();
    }

	#endregion

	public static AllianceRoleChangeDialog ShowKicked(AllianceMembershipNotification notification)
	{
		var langArgs = notification.CreateLangDict();

		string title = Lang.Tran("dialog-alliance-kicked", langArgs, "You have been kicked from [allianceName]");

		// The description key depends on whether the notification carries a non-empty comment.
		bool hasComment = false;

		string comment;
		if (langArgs.TryGetValue("comment", out comment))
		{
			hasComment = !string.IsNullOrEmpty(comment);
		}

		string desc = Lang.Tran(hasComment ? "dialog-alliance-kicked-desc" : "dialog-alliance-kicked-desc-no-comment", langArgs, "Message from [alliancePlayerRole] [alliancePlayerName]:\n\"[comment]\"");

		return ShowSimple(title, desc);
	}

	public static AllianceRoleChangeDialog ShowRoleChanged(AllianceMembershipNotification notification)
	{
		var membership = notification.membership;
		bool isFemale = Session.Instance.Profile.IsFemale;

		// Any role other than the default gets the promoted layout with the role name and its
		// bonus text; a move to the default role is shown as a demotion.
		if (membership.role != AllianceUtils.GetDefaultRole().id)
		{
			UnityAsset migratedDialogAsset = Config.Shared.uiDialogMigration.AllianceRoleChangeDialog ?? Config.SharedBaked.uiDialogMigration.AllianceRoleChangeDialog;
			UnityEngine.Object dialogPrefab = ResourceLoader.Instance.Load(migratedDialogAsset, false);
			AllianceRoleChangeDialog dialog = RootUI.AddDialogPrefab<AllianceRoleChangeDialog>(dialogPrefab);

			dialog.SimpleNode.SetActiveIfExists(false);
			dialog.PromotedNode.SetActiveIfExists(true);

			dialog.RoleNameLabel.text = AllianceUtils.GetLocalisedRoleSingular(membership.role, isFemale);

			AllianceRole role = Config.Shared.GetAllianceRoleConfigById(membership.role);
			dialog.RoleBenefitLabel.text = ConfigUtils.GetRoleBonusDescription(role);

			return dialog;
		}
		else
		{
			var langArgs = notification.CreateLangDict();
			// prevRole is localised with the local player's gender setting.
			langArgs["prevRole"] = AllianceUtils.GetLocalisedRoleSingular(membership.previousRole, isFemale);

			string title = Lang.Tran("dialog-alliance-demoted", langArgs, "You have been demoted to [role]");

			string desc = null;
			// A shorter description is used when the acting player's name is missing.
			if (string.IsNullOrEmpty(membership.alliancePlayerName))
			{
				desc = Lang.Tran("dialog-alliance-demoted-short", langArgs, "Demoted from [prevRole] to [role]");
			}
			else
			{
				desc = Lang.Tran("dialog-alliance-demoted-desc", langArgs, "[alliancePlayerRole] [alliancePlayerName] has demoted you from [prevRole] to [role]");
			}

			return ShowSimple(title, desc);
		}
	}

	public static AllianceRoleChangeDialog ShowJoined(AllianceMembershipNotification notification)
	{
		var membership = notification.membership;

		var langArgs = notification.CreateLangDict();

		string title;
		// The creator role gets a "created" title instead of "joined".
		if (membership.role == AllianceUtils.GetCreatorRole().id)
		{
			title = Lang.Tran("created-alliance", langArgs, "You've created [allianceName]");
		}
		else
		{
			title = Lang.Tran("dialog-alliance-joined", langArgs, "You have joined [allianceName]!");
		}

        // Queued outside battle, apart from the dialog: when it runs, it switches to the alliance
        // map only if the player still has an alliance.
        Session.Instance.Queues.QueueNonBattle(() =>
        {
            if (Session.Instance.MyAlliance != null)
            {
                Session.Instance.Scenes.GoToAllianceMap();
            }
        }, false, 0);

        return ShowSimple(title, Lang.Tran("dialog-alliance-joined-desc", langArgs, string.Empty));
	}

    private static AllianceRoleChangeDialog ShowSimple(string title, string desc)
    {
        // An empty title shows no dialog and returns null.
        if (!string.IsNullOrEmpty(title))
        {
            UnityAsset migratedDialogAsset = Config.Shared.uiDialogMigration.AllianceRoleChangeDialog ?? Config.SharedBaked.uiDialogMigration.AllianceRoleChangeDialog;
            UnityEngine.Object dialogPrefab = ResourceLoader.Instance.Load(migratedDialogAsset, false);
            AllianceRoleChangeDialog dialog = RootUI.AddDialogPrefab<AllianceRoleChangeDialog>(dialogPrefab);

            dialog.SimpleNode.SetActiveIfExists(true);
            dialog.PromotedNode.SetActiveIfExists(false);

            // The title goes to TitleLabel if the prefab has one, otherwise to the Dialog's Title.
            if (dialog.TitleLabel)
            {
                dialog.TitleLabel.text = title;
            }
            else if (dialog.Dialog)
            {
                dialog.Dialog.Title = title;
            }

            if (dialog.DescLabel)
            {
                dialog.DescLabel.text = desc;
            }

            return dialog;
        }

        return null;
    }
}
