/*
 * Reads and writes rooster values on the current session profile and binds RoosterSymbol widgets
 * to formulas. Each accessor first checks Session.Exists and Session.HasProfile; reads then fall
 * back to 0 or timestamp 0, and writes are skipped. The troop and titan binders set CapValue to 0
 * and, without a profile, call Refresh(0) instead of installing a formula. The battle stone and
 * quest binders check the session inside the formula each time it is evaluated.
 */
using com.torvinex.wolf.config;
using raksha;
using System;
using UnityEngine;

public static class RoosterUtils
{
	public static Int32 GetRoosterValue(RoosterType rType)
    {
        if (Session.Exists && Session.HasProfile)
        {
            return Session.Instance.Profile.RoosterData.GetRoosterValue(rType);
        }

        return 0;
    }

    public static DateTime GetRoosterValueAsTime(RoosterType rType)
    {
        if (Session.Exists && Session.HasProfile)
        {
            return Session.Instance.Profile.RoosterData.GetRoosterValueAsTime(rType);
        }

        // Without a profile, the result is whatever DateUtils gives for Unix timestamp 0.
        return DateUtils.UnixTimeStampToDateTime(0);
    }

    public static void SetRoosterToCurrentTime(RoosterType rType)
    {
        if (Session.Exists && Session.HasProfile)
        {
            Session.Instance.Profile.RoosterData.SetRoosterToCurrentTime(rType);
        }
    }

    public static void SetCountAndCurrentTime(RoosterType countType, int count, RoosterType timeType)
    {
        if (Session.Exists && Session.HasProfile)
        {
            // The count and the time are written as a pair only when a profile exists, so neither
            // is updated without the other.
            Session.Instance.Profile.RoosterData.SetRoosterCount(countType, count, false);
            Session.Instance.Profile.RoosterData.SetRoosterToCurrentTime(timeType);
        }
    }

    public static void SetCount(RoosterType countType, int count)
    {
        if (Session.Exists && Session.HasProfile)
        {
            Session.Instance.Profile.RoosterData.SetRoosterCount(countType, count);
        }
    }

    // rooster on troop tab, when player just unlocked a troop then show the
    // rooster. When the player views the troops first rooster will go away
	public static void SetIndividualTroopRooster(RoosterSymbol rooster, string troopId)
	{
        // A null symbol is ignored, so callers can pass optional widgets.
        if (rooster == null) 
            return;

        if (Session.Exists && Session.HasProfile)
        {
            rooster.CapValue = 0;
            rooster.SetRoosterFormula(() =>
            {
                // The unlock time is compared with the last troop tab view converted to Unix
                // milliseconds, so recording a newer RoosterType.TroopsViewTime turns the
                // indicator from 1 back to 0.
                long troopUnlockTime = Session.Instance.Profile.Troops.GetTroopUnlockTime(troopId);
                var timeLastOnView = Session.Instance.Profile.RoosterData.GetRoosterValueAsTime(RoosterType.TroopsViewTime);
                long roosterLastViewed = DateUtils.DateTimeToUnixMSTimestamp(timeLastOnView);

                if (troopUnlockTime > roosterLastViewed)
                {
                    return 1;
                }

                return 0;
            });
        }
        else
        {
            // meh, just get rid of the rooster
            rooster.Refresh(0);
        }
	}

    // rooster on the individual titan rank up icon, shows the rooster on titans page
    public static void SetIndividualTitanRooster(RoosterSymbol rooster, TitanTemplate temp)
    {
        if (rooster == null)
            return;

        if (Session.Exists && Session.HasProfile)
        {
            rooster.CapValue = 0;
            rooster.SetRoosterFormula(() =>
            {
                var profile = Session.Instance.Profile;
                // The check runs each time the formula is evaluated, so the indicator follows the
                // profile's current state rather than its state at setup.
                if (TitanUtils.IsTitanUpgradeableRightNow(profile, temp))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });
        }
        else
        {
            // meh, just get rid of the rooster
            rooster.Refresh(0);
        }
    }

	public static void SetBattleStoneRooster(RoosterSymbol rooster)
	{
		if (rooster != null)
		{
			rooster.SetRoosterFormula(
				() =>
				{
					if (Session.Exists && Session.HasProfile)
					{
						// Unlike the other binders, this one shows the stone count itself rather
						// than 0 or 1, and it leaves CapValue unchanged.
						return Session.Instance.Profile.Resources.Get(ResourceType.Stones);
					}
					return 0;
				});
		}
	}

    public static void SetUpIndividualQuestRooster(RoosterSymbol rooster, QuestTemplate quest)
    {
        if (rooster != null)
        {
            rooster.SetRoosterFormula(
                () =>
                {
                    if (Session.Exists && Session.HasProfile)
                    {
                        // Shows 1 when the quest's current status reports that it can be
                        // completed, otherwise 0.
                        QuestStatus status = Session.Instance.Quests.GetQuestStatus(quest.id);
                        bool canComplete = status.CanComplete();
                        if (canComplete)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                    
                });
        }
    }
}
