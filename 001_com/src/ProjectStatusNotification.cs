/*
 * Applies an alliance project status update to the player's alliance. OnAdded returns early when
 * there is no alliance; otherwise it updates the projects with the period, but only if they are
 * loaded. Live notifications carrying perk ids replace the alliance's perks. For periods other
 * than Historic, and only with a known template, it queues either a relic bidding dialog or, for
 * completed projects that require a resource, a completion dialog and an analytics event. The
 * toast congratulates the alliance using the project name.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;

public class ProjectStatusNotification : NotificationBase
{
	private AllianceProjectStatusTO status;
	private AllianceProjectTemplate template;

	public ProjectStatusNotification()
	{
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.status = notificationTo.projectStatus;
		this.template = Config.Shared.GetAllianceProjectById(this.status.projectTemplateId);
	}

	public override void OnAdded(NotificationPeriod period)
	{
		base.OnAdded(period);
		Alliance alliance = Session.Instance.MyAlliance;

		if(alliance == null)
		{
			return;
		}
		
		AllianceProjects projects = alliance.Projects;

		if (projects.Loaded)
		{
			projects.UpdateFromTO(this.status, period);
		}

		// Perks are replaced as a whole, and only when live; a null or empty id list keeps the
		// current perks.
		if( (period == NotificationPeriod.Live) && (this.status.currentPerkIds != null) && (this.status.currentPerkIds.Length > 0))
		{
			alliance.Perks.Clear();
			alliance.Perks.Add(this.status.currentPerkIds);
			
			Logger.InfoCh("alliance", "Alliance perk ids updated: ", string.Join(", ", this.status.currentPerkIds));
		}
		
		if ((period != NotificationPeriod.Historic) && (this.template != null))
		{
			// A relic id takes priority, so a status carrying one never shows the completion
			// dialog or sends the completion event.
			if (!String.IsNullOrEmpty(this.status.relicId))
			{
				Session.Instance.Queues.QueueNonBattle(() => RelicWarBiddingStartedDialog.Show(this.status.relicId));
			}
			else if (this.status.completed && (this.template.resourceRequired != null))
			{
				Session.Instance.Queues.QueueNonBattle(() => AllianceProjectCompleteDialog.Show(this.status));
				Analytics.TrackEvent("alliance.project.complete", new System.Collections.Generic.Dictionary<string, string>
				{
					{"ig_item", this.template.id },
					{"ig_item_group", "project" },
					{"ig_progress", "100" },
				});
			}
		}
	}

	protected override void SetupToast(Toast toast)
	{
		if (toast.Labels && (this.template != null))
		{
			System.Collections.Generic.Dictionary<string, string> substitutions = new System.Collections.Generic.Dictionary<string, string>
			{
				{ "ProjectName", Lang.Tran(this.template.name) },
			};

			toast.Labels.SetText(Lang.Tran(
				"project-status-notification-title", 
				substitutions, 
				"Congratulations!"
			));

			toast.Labels.SetText2(Lang.Tran(
				"project-status-notification-subtitle", 
				substitutions, 
				"[ProjectName] complete!"
			));
		}
	}
}
