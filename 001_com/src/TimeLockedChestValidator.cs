/*
 * Decides whether a time-locked chest is visible and can be bought for a profile, and how long is
 * left until it can be bought. SetTemplate must be called before the queries, and
 * SetupAndFlagEnabled gates each of them. Times are in milliseconds: GetTimeInto is server time
 * minus the last collection time, GetTimeLeft is the configured period minus that, floored at
 * zero, and IsAvailableToBuy is true when that is zero. UpdateDataInProfile writes the collection
 * time that these read.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class TimeLockedChestValidator
{
	GameConfigHandle	gameHandle;
	TimeLockedChestTemplate chestTemplate;

	public TimeLockedChestValidator(GameConfigHandle gameHandle)
	{
		this.gameHandle = gameHandle;
	}

	public void SetTemplate(TimeLockedChestTemplate chestTemplate)
	{
		this.chestTemplate = chestTemplate;
	}

	/// <summary>
	/// Requires a template, a config handle, the global temple flag and a chest on the template.
	/// </summary>
	public bool SetupAndFlagEnabled()
	{
		if (chestTemplate == null || gameHandle == null)
		{
			return false;
		}

		if (!gameHandle.Data.globals.astralisTempleEnabled)
		{
			return false;
		}

		if (chestTemplate.chest == null)
		{
			return false;
		}

		return true;
	}

	public bool IsVisible(PlayerProfile profile)
	{
		if (SetupAndFlagEnabled() == false)
		{
			return false;
		}

		if (gameHandle.Data.uiConfig.templeOfAstralisConfig == null)
		{
			return false;
		}

		// Both the temple's show requirement and the chest's display requirement must pass; a null
		// requirement passes.
		if (PassRequirement(gameHandle.Data.uiConfig.templeOfAstralisConfig.showRequirement, profile) == false)
		{
			return false;
		}

		string chestID = chestTemplate.chest.chestId;
		var chestClientTemplate = gameHandle.Data.GetClientChestById(chestID);
		if (chestClientTemplate == null)
		{
			return false;
		}

		if (PassRequirement(chestClientTemplate.displayRequirement, profile) == false)
		{
			return false;
		}

		return true;
	}

	bool PassRequirement(RequirementTemplate requirement, PlayerProfile profile)
	{
		// The context's four constructor arguments are null and only Profile is set.
		return requirement == null || Requirements.Eval(BasePredicate.Create(requirement), new RequirementContext(null, null, null, null){Profile = profile}).Passed;
	}

	public bool IsAvailableToBuy(PlayerProfile profile, long serverTime)
	{
		if (SetupAndFlagEnabled() == false)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to get available to buy but given a null TimeLockedChestTemplate");
			return false;
		}

		if (profile == null)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to get available to buy but given a null PlayerProfile");
			return false;
		}

		// Null here only if the checks above fail, and those are already done. A chest never
		// collected makes GetTimeLeft return 0, so it counts as available.
		long? timeLeft = GetTimeLeft(profile, serverTime);
		if (timeLeft == null)
		{
			return false;
		}

		if (timeLeft != null && timeLeft.Value > 0)
		{
			return false;
		}

		return true;
	}
	public long? GetCanBuyTimePeriod()
	{
		if (SetupAndFlagEnabled() == false)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to get the can buy time but given a null TimeLockedChestTemplate");
			return null;
		}

		//the value comes back in seconds, using UTC server time for calculations it is in milliseconds
		int canBuyTimePeriod_Seconds = ConfigUtils.Resolve(chestTemplate.canBuyEveryPeriod, 0);
		// The config gives seconds; this converts to milliseconds to match server time. Example:
		// 86400 s becomes 86,400,000 ms.
		long canBuyTimePeriod_MS = canBuyTimePeriod_Seconds * 1000;

		return canBuyTimePeriod_MS;
	}

	public long? GetTimeInto(PlayerProfile profile, long serverTime)
	{
		if (SetupAndFlagEnabled() == false)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to calculate time into but given a null TimeLockedChestTemplate", chestTemplate, profile, serverTime);
			return null;
		}

		if (profile == null)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to calculate time into but given a null PlayerProfile", chestTemplate, profile, serverTime);
			return null;
		}

		if (profile.profileExtraTo != null && profile.profileExtraTo.timeLockedChest != null)
		{
			var chestDatas = profile.profileExtraTo.timeLockedChest.chests;
			foreach (var chestData in chestDatas)
			{
				if (chestTemplate.id == chestData.timeLockedChestId)
				{
					// A negative gap is logged and treated as 0 time into the period.
					long diff = serverTime - chestData.timeLastCollected;

					if (diff < 0)
					{
						Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to calculate time into and it was negative. serverTime = " + serverTime + ", timeLastCollected = " + chestData.timeLastCollected);
						return 0;
					}

					return diff;
				}
			}
		}

		// Null means no entry exists for this chest, meaning it has never been collected.
		return null;
	}

	public long? GetTimeLeft(PlayerProfile profile, long serverTime)
	{
		if (SetupAndFlagEnabled() == false)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to get the time left but given a null TimeLockedChestTemplate");
			return null;
		}

		if (profile == null)
		{
			Logger.ErrorCh("resource", Error.INVALID_INPUT_DATA, "Tried to get the time left but given a null PlayerProfile");
			return null;
		}

		long? timeInto = GetTimeInto(profile, serverTime);
		if (timeInto != null)
		{
			long? timeLockedPeriod = GetCanBuyTimePeriod();
			if (timeLockedPeriod != null)
			{
				// Example: a period of 86,400,000 ms with 3,600,000 ms elapsed leaves 82,800,000
				// ms. Elapsed time past the period gives a negative value, which is clamped to 0.
				long? timeLeft = timeLockedPeriod - timeInto;
				if (timeLeft != null && timeLeft.Value < 0)
				{
					return 0;
				}

				return timeLeft;
			}
		}

		// A chest with no collection entry has no wait.
		return 0;
	}

	public string GetTimeLeftString(PlayerProfile profile, long serverTime)
	{
		long? timeLeft = GetTimeLeft(profile, serverTime);
		if (timeLeft != null)
		{
			// The milliseconds become a TimeSpan that fills the "time" placeholder of the
			// localized string; a null time left gives an empty string.
			System.TimeSpan timeSpan = System.TimeSpan.FromMilliseconds(timeLeft.Value);
			string timeString = DateUtils.CreateFullTimeSpanString(timeSpan, string.Empty);
			string customRefreshTimeLang =	"temple-of-astralis-timeleft";

			Dictionary<string, string> replacements = new Dictionary<string, string>();
			replacements.Add("time", timeString);

			return Lang.Tran(customRefreshTimeLang, replacements);
		}

		return string.Empty;
	}

	public static bool UpdateDataInProfile(ref PlayerProfile profile, TimeLockedChestTemplate chest, long serverTimeNow)
	{
		if (profile == null || chest == null)
		{
			return false;
		}

		ProfileExtraTO extraTo = profile.profileExtraTo;
		if (extraTo.timeLockedChest == null)
		{
			extraTo.timeLockedChest = new TimeLockedChestTO();
		}

		// An existing entry is updated in place. Otherwise the array is copied into a list, the
		// new entry is appended, and the array is replaced.
		foreach (var chestData in extraTo.timeLockedChest.chests)
		{
			if (chestData.timeLockedChestId == chest.id)
			{
				chestData.timeLastCollected = serverTimeNow;
				return true;
			}
		}

		List<TimeLockedChestEntryTO> newChestDatas = new List<TimeLockedChestEntryTO>(extraTo.timeLockedChest.chests.Length);
		newChestDatas.AddRange(extraTo.timeLockedChest.chests);
		newChestDatas.Add(new TimeLockedChestEntryTO() { timeLockedChestId = chest.id, timeLastCollected = serverTimeNow });
		extraTo.timeLockedChest.chests = newChestDatas.ToArray();
		return true;
	}
}
