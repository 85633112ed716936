/*
 * Keeps per-player integer values keyed by RoosterType, read from profileExtra on load. The
 * setters store either a count or a current server time in seconds. After a change they send the
 * whole map to the server through an update command, unless told not to.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Wolf;
using TorviNex.Logger;

public class UserRoosterData : PlayerComponent
{
    private Dictionary<RoosterType, int> roosterData;

	public UserRoosterData()
	{
	}

    public override void PopulateFromTO(PlayerTO to)
    {
        base.PopulateFromTO(to);

        // The map is rebuilt on each populate. An id that is not a RoosterType name makes
        // Enum.Parse throw; the id is logged and skipped, and the remaining ids still load.
        roosterData = new Dictionary<RoosterType, int>();
        if (to.profileExtra != null && to.profileExtra.roosterData != null)
        {
            foreach (var roosterTO in to.profileExtra.roosterData)
            {
                try
                {
                    RoosterType roosterType = (RoosterType)Enum.Parse(typeof (RoosterType), roosterTO.roosterId);
                    roosterData[roosterType] = roosterTO.roosterValue;
                }
                catch (Exception e)
                {
                    Logger.ErrorCh("UI", "Error trying to parse rooster " + roosterTO.roosterId + ": " + e);
                }
            }

        }
    }

    private void SaveRoosters()
    {
        comms.UpdateRoostersCommand.TryCreateAndEnqueue(roosterData);
    }

    public void SetRoosterToCurrentTime(RoosterType rooster, bool andSave = true)
    {
        if (roosterData == null)
            roosterData = new Dictionary<RoosterType, int>();
        // Stored in seconds so it fits the int value; GetRoosterValueAsTime reads it back with the
        // matching seconds conversion.
        roosterData[rooster] = DateUtils.DateTimeToUnixMSTimestampSeconds(BasicServerTime.Instance.GetCurrentTime());
        if (andSave)
        {
            SaveRoosters();
        }
    }

    public DateTime GetRoosterValueAsTime(RoosterType rooster)
    {
        if (roosterData != null && roosterData.ContainsKey(rooster))
        {
            return DateUtils.UnixTimeStampSecondsToDateTime(roosterData[rooster]);
        }
        // A missing entry reads as timestamp 0 instead of throwing.
        return DateUtils.UnixTimeStampToDateTime(0);
    }

    public void SetRoosterCount(RoosterType rooster, int count, bool andSave = true)
    {
        if (roosterData == null)
            roosterData = new Dictionary<RoosterType, int>();
        // Sends only when the key is new or its value differs, so setting the same count twice
        // sends once.
        if ((!roosterData.ContainsKey(rooster) || (roosterData[rooster] != count)))
        {
            roosterData[rooster] = count;
            if (andSave)
            {
                SaveRoosters();
            }
        }
    }

    public int GetRoosterValue(RoosterType rooster)
    {
        if (roosterData != null && roosterData.ContainsKey(rooster))
        {
            return roosterData[rooster];
        }
        // Returns 0 for a missing entry or before any populate.
        return 0;
    }
}
