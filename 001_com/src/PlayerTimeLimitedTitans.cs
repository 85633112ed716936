/*
 * Grants titans for a limited time and reports which of them are still usable at a given moment.
 * Grants are stored as entries with an expiry timestamp in the profile-extra data, and the queries
 * resolve each unexpired entry to its TitanTemplate through the shared config.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class PlayerTimeLimitedTitans
    : PlayerComponent
{
    /// <summary>
    /// A fresh entry is built on every call, at one star and unlocked at the current server time in
    /// milliseconds; no existing entry for the same titan is looked up or extended.
    /// </summary>
    public void AddForReward(TimeLimitedAncientReward timeLimitedAncientReward, long expiryTime) {

        var tempAncient = new TemporaryTitanLevelTO();
        tempAncient.expiryTime = expiryTime;
        tempAncient.titan = new TitanLevelTO(){titanId = timeLimitedAncientReward.ancient_id, 
           level = (int)timeLimitedAncientReward.titanLevel, stars = 1, unlockedTime = BasicServerTime.Instance.GetCurrentTimeLongMs()};
        // A profile that never had a time-limited titan has no container yet; it is made here.
        if (profileExtraTo.temporaryTitanLevels == null) {
            profileExtraTo.temporaryTitanLevels = new TemporaryTitanLevelsTO();
        }
        ArrayUtils.AddToArray(ref profileExtraTo.temporaryTitanLevels.levels, tempAncient);
    }

    /// <summary>
    /// Counts the available templates whose element matches; with no entries the count is 0.
    /// </summary>
    public int GetNumTimeLimitedTitans(TitanElementType element, long timeStamp) {
        var count = 0;
        var available = FindTimeLimitedTitansAvailable(timeStamp);
        if (available != null) {
            foreach (var t in available) {
                if (ConfigUtils.ElementsMatch(t.elementType, element)) {
                    count++;
                }
            }
        }

        return count;
    }
    
    /// <summary>
    /// An entry counts only while expiryTime is strictly greater than timeStamp, so one expiring
    /// exactly at timeStamp is left out; ids unknown to config are skipped. With nothing stored, an
    /// empty list comes back rather than null.
    /// </summary>
    public List<TitanTemplate> FindTimeLimitedTitansAvailable(long timeStamp, System.Predicate<TitanTemplate> filter = null) {
        var titans = new List<TitanTemplate>();

        if (profileExtraTo.temporaryTitanLevels == null || profileExtraTo.temporaryTitanLevels.levels == null) {
            return titans;
        }

        foreach (var tempTitanLevel in profileExtraTo.temporaryTitanLevels.levels) {
            if (tempTitanLevel != null && tempTitanLevel.expiryTime > timeStamp) {
                var titanTemplate = Config.Shared.GetTitanById(tempTitanLevel.titan.titanId);
                if (titanTemplate != null) {
                    if (filter == null || filter(titanTemplate)) {
                        titans.Add(titanTemplate);
                    }
                }

            }
        }

        return titans;
    }
}
