/*
 * Specializes ChatChannel for a private conversation with the player identified by Clide. The
 * channel name falls back to Clide, and outgoing requests also get targetClide. The personal flag
 * and the alliance membership are looked up lazily and cached in fields. Non-members report
 * DateTime.MinValue as their last activity.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using Scope = com.torvinex.wolf.model.ChatTO.Scope;

public class WhisperChannel : ChatChannel
{
	public string Clide { get; private set; }

	public string PlayerName;

	AllianceMember membership;

	PersonalFlag personalFlag;

	public WhisperChannel(ChatsManager manager, string clide) :
		base(manager, Scope.Whisper)
	{
		this.manager = manager;
		this.Clide = clide;
	}

	public override string GetChannelName()
	{
		return string.IsNullOrEmpty(PlayerName) ? Clide : PlayerName;
	}

	public override AllianceFlag GetAllianceFlag()
	{
		return null;
	}

    public void SetPersonalFlag(PersonalFlag flag)
    {
        personalFlag = flag;
    }

	public override PersonalFlag GetPersonalFlag()
	{
        // The lookup order is a flag set through SetPersonalFlag, then the alliance member's flag,
        // then the first message from someone other than the player, then a random flag generated
        // from that sender's clide. While no such message exists, the flag stays null and later
        // calls retry.
        if (personalFlag == null)
		{
			if (UserProfile.Current != null && UserProfile.Current.InAlliance)
			{
				var member = UserProfile.Current.Alliance.Members.Find(Clide);
				if (member != null)
				{
					personalFlag = member.Flag;
				}
			}

			if (personalFlag == null)
			{
				var userClide = UserProfile.Current.Clide;
				foreach (var chat in Chats)
				{
					var notification = chat as ChatNotification;
					if (notification != null && notification.SenderClide != userClide)
					{
						personalFlag = notification.SenderFlag;

						if (personalFlag == null)
						{
							personalFlag = ConfigUtils.RandomPersonalFlag(notification.SenderClide);
						}
						break;
					}
				}
			}
		}

		return personalFlag;
	}

	public override void PopulateSendReqScope(ReqSendChat req)
	{
		base.PopulateSendReqScope(req);
		req.targetClide = Clide;
	}

	public DateTime LastActivity
	{
		get
		{
			// Membership is cached once found. While it is null, the alliance is searched again on
			// every read.
			if (membership == null)
			{
				var alliance = Session.Instance.MyAlliance;
				if (alliance != null)
				{
					membership = alliance.Members.Find(Clide);
				}
			}

			return (membership != null) ? membership.LastActivity : DateTime.MinValue;
		}
	}

	public override float SecondsSinceActivity()
	{
		return (float)(Wolf.BasicServerTime.Instance.GetCurrentTime() - LastActivity).TotalSeconds;
	}
}
