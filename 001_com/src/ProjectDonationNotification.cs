/*
 * Handles a notification that an alliance member donated to an alliance project. PopulateFromTo
 * stores the donation payload and looks up its project template by id. OnAdded then pushes the
 * donation into the matching project status and resolves the template again, but only when a
 * profile with an alliance exists and its projects are loaded. The message and toast text share
 * one substitution dictionary, built from the donation, the template and a member lookup by the
 * donation's clide.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using UnityEngine;

public class ProjectDonationNotification : NotificationBase
{
	private AllianceProjectDonationNotifcationTO donation;
	private AllianceProjectTemplate template;

	public ProjectDonationNotification()
	{
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.donation = notificationTo.projectDonation;
		this.template = Config.Shared.GetAllianceProjectById(this.donation.projectTemplateId);
	}

	public override void OnAdded(NotificationPeriod period)
	{
		base.OnAdded(period);

		if (Session.HasProfile && (Session.Instance.Profile.Alliance != null) && (this.donation != null))
		{
			AllianceProjects projects = Session.Instance.Profile.Alliance.Projects;

			if (((projects != null) && projects.Loaded) && (projects.Loaded))
			{
				AllianceProjectStatus status = projects.FindOrCreateStateByTemplateId(this.donation.projectTemplateId);

				if (status != null)
				{
					status.UpdateDonation(this.donation);
				}
			}

			this.template = Config.Shared.GetAllianceProjectById(this.donation.projectTemplateId);
		}
	}

	public string Clide
	{
		get
		{
			return this.donation.clide;
		}
	}

	public AllianceMember GetMember()
	{
		return Session.Instance.Profile.Alliance.Members.Find(this.donation.clide);
	}

	/// <summary>
	/// Gets the name of the member who performed the donation
	/// </summary>
	/// <returns>The donator's name.</returns>
	public string GetMemberName()
	{
		AllianceMember member = this.GetMember();
		// When no alliance member matches, the player name carried in the donation payload is used
		// instead.
		string name = (member != null ? member.Name : this.donation.playerName);
		
		if(String.IsNullOrEmpty(name))
		{
			// An empty or missing name falls back to the translated word for "Someone".
			name = Lang.Tran("someone", "Someone");
		}
		
		return name;
	}
	
	public string GetMessageString()
	{
		return Lang.Tran("donated-amount-to-project", this.GetTranslationSubstitutions(), "[PlayerName] has donated [PlayerDonated] [ResourceType] towards [ProjectName]");
	}

	private System.Collections.Generic.Dictionary<string, string> GetTranslationSubstitutions()
	{
		// The translation key is "resource-" plus the lowercase enum name. Without a required
		// resource the type text is empty.
		string translatedResourceType = (this.template.resourceRequired != null ? Lang.Tran("resource-" + this.template.resourceRequired.type.ToString().ToLower(), String.Empty) : String.Empty);
		// Without a required resource, amountRequired is 0 and TotalPercentage becomes 100.
		// Otherwise the percentage uses long integer division before rounding: 1999 donated of
		// 2000 gives 199900 / 2000 = 99.
		int amountRequired = (this.template.resourceRequired != null ? this.template.resourceRequired.amount : 0);		

		return new System.Collections.Generic.Dictionary<string, string>
		{
			{ "PlayerName", this.GetMemberName() },
			{ "ProjectName", Lang.Tran(this.template.name) },
			{ "TotalDonated", this.donation.totalDonated64.ToString() },
			{ "PlayerDonated", this.donation.playerDonated64.ToString() },
			{ "ResourceType", translatedResourceType },
			{ "TotalRequired", amountRequired.ToString() },
			{ "TotalPercentage", (amountRequired > 0 ? Mathf.RoundToInt(this.donation.totalDonated64 * 100L / this.template.resourceRequired.amount) : 100).ToString() }
		};
	}

	protected override void SetupToast(Toast toast)
	{
		// The toast is filled only when it has labels and this player's own donation is positive;
		// otherwise it is left untouched.
		if (toast.Labels && (this.donation.playerDonated64 > 0L))
		{
			System.Collections.Generic.Dictionary<string, string> substitutions = GetTranslationSubstitutions();

			toast.Labels.SetText(Lang.Tran(
				"notification-donation-header", 
				substitutions, 
				"[PlayerName] has donated [PlayerDonated]"
			));

			toast.Labels.SetText2(Lang.Tran(
				"notification-donation-subheader", 
				substitutions, 
				"To [ProjectName] [TotalPercentage]%"
			));
		}
	}
}
