/*
 * Fills a member portrait from a live AllianceMember or from war transfer objects: name, honour,
 * level and role text, a last-activity indicator and an emblem. Every overload funnels into the
 * string-based Setup, which drops any earlier member subscription. Only the AllianceMember
 * overload subscribes to Changed, so those portraits redraw when the member changes and
 * unsubscribe on destroy. Emblem creation is deferred to Update and staggered through a static
 * timestamp shared by all portraits.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Wolf;

public class AllianceMemberPortrait : MonoBehaviour
{
	private const float EMBLEM_CREATION_DELAY = 0.1f;

	[SerializeField]
	private EmblemSymbol emblem;
	[SerializeField] private UILabel playerName;
	[SerializeField] private UILabel playerLevelAndRole;
	[SerializeField] private ResourceAmountSymbol playerHonour;
	[SerializeField] private GameObject[] lastActivityIndicators;

	/// <summary>
	/// Shared by every portrait: the time slot given to the most recent emblem request.
	/// </summary>
	private static float lastEmblemCreationTime = 0;
	/// <summary>
	/// Time at which Update builds the emblem; -1 means nothing is pending.
	/// </summary>
	private float nextEmblemCreationTime = -1f;
	private string currentClide;
	private AllianceMember trackedAllianceMember;
	PersonalFlag personalFlag;

	#region Setup
	public void Setup(AllianceMember member, bool skipEmblemQueue = false)
	{
		if (member == null)
		{
			return;
		}

		// Members are always shown with castle level 1.
		Setup(member.Clide, member.Name, member.Honor, member.Role.id, 1, member.Flag, member.Alliance.Info.Flag);

		// Subscribes after the inner Setup, because that call clears any tracked member and its
		// handler.
		trackedAllianceMember = member;
		trackedAllianceMember.Changed += Refresh;

		if(skipEmblemQueue)
		{
			nextEmblemCreationTime = Time.time;
		}

        if (lastActivityIndicators != null && 0 < lastActivityIndicators.Length)
        {
            Array.ForEach(lastActivityIndicators, a => a.SetActive(false));

            // Thresholds are in minutes. The first threshold that the elapsed time does not exceed
            // picks the indicator; time past every threshold lands on the next index, clamped to
            // the last indicator. E.g. thresholds 60 and 1440 with three indicators: 30 minutes
            // picks 0, 2 hours picks 1, 3 days ends at 2.
            List<float> lastActivityThresholds = new List<float>(Config.Shared.globals.memberLastActivityThresholdsMins);
            int index = 0;
            TimeSpan lastActivityTime = BasicServerTime.Instance.GetCurrentTime() - member.LastActivity;

            for (index = 0; index < lastActivityThresholds.Count; index++)
            {
                if (index >= lastActivityIndicators.Length)
                {
                    break;
                }

                if (lastActivityTime <= new TimeSpan(0, 0, Mathf.CeilToInt(lastActivityThresholds[index] * 60f)))
                {
                    break;
                }
            }

            index = Mathf.Min(index, lastActivityIndicators.Length - 1);
            lastActivityIndicators[index].SetActive(true);
        }
    }

	public void Setup(WarPlayerProgressTO playerProgress, AllianceFlag allianceFlag, int castleLevel = 1)
	{
		Setup(playerProgress.clide, playerProgress.name, 0, playerProgress.role, castleLevel, playerProgress.flag, allianceFlag);
        if (lastActivityIndicators != null)
        {
            GameObjectUtils.SetAllActive(false, lastActivityIndicators);
        }
    }

	public void Setup(WarNodeTO warNode, AllianceFlag allianceFlag)
	{
		Setup(warNode.clide, warNode.playerName, 0, warNode.role, warNode.castleLevel, null, allianceFlag);
        if (lastActivityIndicators != null)
        {
            GameObjectUtils.SetAllActive(false, lastActivityIndicators);
        }
    }

	public void Setup(string clide, string name, int honour, string role, int castleLevel, PersonalFlag personalFlag, AllianceFlag allianceFlag)
	{
		ClearTrackedAllianceMember();

		// Only a changed clide counts as a new portrait and takes a new emblem slot.
		bool newPortrait = clide != currentClide;

		currentClide = clide;

		this.personalFlag = personalFlag;

		if (playerName != null)
		{
			playerName.text = name;
		}
		if(playerHonour != null)
		{
			playerHonour.Type = ResourceType.Honour;
			playerHonour.SetAmount(honour, false);
		}
		if (playerLevelAndRole != null)
		{
			PopulateUtil.PopulateAlliance(playerLevelAndRole, role, castleLevel);
		}

		// Slots are spaced EMBLEM_CREATION_DELAY apart. If the last slot is older than the delay,
		// the base moves up to now minus the delay, so the new slot is now. E.g. at time 5 with
		// last slot 2, this portrait gets 5.0, and a second new portrait in the same frame gets
		// 5.1.
		if (newPortrait)
		{
			if (Time.time - lastEmblemCreationTime > EMBLEM_CREATION_DELAY)
			{
				lastEmblemCreationTime = Time.time - EMBLEM_CREATION_DELAY;
			}

			nextEmblemCreationTime = lastEmblemCreationTime + EMBLEM_CREATION_DELAY;
			lastEmblemCreationTime = nextEmblemCreationTime;
		}
	}

	private void ClearTrackedAllianceMember()
	{
		if (trackedAllianceMember != null)
		{
			trackedAllianceMember.Changed -= Refresh;
		}

		trackedAllianceMember = null;
	}

	#endregion
	private void Update()
	{
		// The positive check treats -1 as "nothing pending". Resetting to -1 afterwards makes each
		// request build only once.
		if(Time.time > nextEmblemCreationTime && nextEmblemCreationTime > 0)
		{
			if (emblem != null)
			{
				emblem.Setup(personalFlag, currentClide);
			}

			nextEmblemCreationTime = -1;
		}
	}

	private void OnDestroy()
	{
		if (trackedAllianceMember != null)
		{
			trackedAllianceMember.Changed -= Refresh;
		}
	}

	private void Refresh(AllianceMember member)
	{
		// The handler can fire after the component is destroyed; the Unity null check skips that
		// case.
		if (this)
		{
			Setup(trackedAllianceMember, false);
		}
	}
}
