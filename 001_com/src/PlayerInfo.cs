/*
 * Holds the player's profile details (personal flag, league level, previous online time, owned
 * mithril and daily campaign info) and copies them to and from the PlayerTO. It also manages the
 * profile's string switches, the on/off markers such as tutorial progress. When a switch changes,
 * it raises SwitchesChanged and can send the switches through the profile. Static helpers crop and
 * validate player names against the configured length limits.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class PlayerInfo : PlayerComponent
{
    public const string REMOVABLE_SWITCH_PREFIX = "temp-";
    public long previousOnlineTime = 0;
    public int LeagueLevel;

    public int OwnedMithril = 0; 

    /// <summary>
    /// Starts with an empty daily campaign so DailyCampaign is not null before loading.
    /// </summary>
    public PlayerInfo() {
        DailyCampaign = new DailyCampaignInfoTO();
    }

    #region Actions
    public event Action<PersonalFlag> FlagUpdated;
    public event Action SwitchesChanged;


    #endregion

    #region PlayerComponent
	
	public PersonalFlag Flag {
		get;
		protected set;
	}


    public DailyCampaignInfoTO DailyCampaign {
        get;
        protected set;
    }

    /// <summary>
    /// Expects to.profile to be present. A missing dailyCampaignInfo is replaced by an empty one,
    /// keeping DailyCampaign non-null.
    /// </summary>
    public override void PopulateFromTO(PlayerTO to) {
        base.PopulateFromTO(to);

        ProfileTO profileTO = to.profile;
        Flag = profileTO.flag;
        LeagueLevel = profileTO.league;
        this.previousOnlineTime = profileTO.previousOnlineTime;

        DailyCampaign = to.dailyCampaignInfo;
        if (DailyCampaign == null) {
            DailyCampaign = new DailyCampaignInfoTO();
        }
        this.OwnedMithril = profileTO.ownedMithril;
    }
    
    /// <summary>
    /// Writes the flag, league, previous online time and mithril back into the existing to.profile;
    /// DailyCampaign is not written here.
    /// </summary>
    public override void PopulateToTO(PlayerTO to) {
        base.PopulateToTO(to);
        ProfileTO profileTO = to.profile;
        profileTO.flag = Flag;
        profileTO.league = LeagueLevel;
        profileTO.previousOnlineTime = this.previousOnlineTime;
        profileTO.ownedMithril = this.OwnedMithril;
    }
    
    #endregion
    
    
    #region Methods
	/// <summary>
	/// Stores the flag and, when its honour is zero or below and resources are loaded, fills honour
	/// from the Honour resource. Since Flag refers to the passed object, the caller's flag changes
	/// too. FlagUpdated then fires with that same object.
	/// </summary>
	public void SetPersonalFlag(PersonalFlag flag) {
		this.Flag = flag;

        if (Flag.honour <= 0 && Profile.Resources != null) {
            Flag.honour = Profile.Resources.Get(ResourceType.Honour);
        }
		
		if (FlagUpdated != null) {
			FlagUpdated(flag);
		}
	}

    public int NameChangesAvailable 
    {
        get { return this.profileExtraTo.nameChangesAvailable; }
        set { this.profileExtraTo.nameChangesAvailable = value; }
    }

	/// <summary>
	/// Returns true only when the switch's state actually changes; giving a switch the state it
	/// already has raises no event and sends nothing. The tutorial analytics run on every call with
	/// that id, even when value is false or nothing changes.
	/// </summary>
	public bool SetSwitch(string switchId, bool value, bool sendToServer = true) {

        Logger.InfoCh("actions", string.Concat("SetSwitch ", switchId, ": ", value));

        // track when the player gets a switch saying he finished tutorial
        if (switchId == "tutorialfinished")
        {
            Analytics.AdjustTrackEvent("tutorialfinish");
            Analytics.TrackFBEvent("fb_mobile_tutorial_completion");
        }

        var hasIt = profileExtraTo.switches.Contains(switchId);
		var hasChanged = value != hasIt;
		if(hasChanged) {
			if(value) {
                ArrayUtils.AddToArray(ref this.profileExtraTo.switches, switchId);
            } else {
                ArrayUtils.RemoveFromArray(ref this.profileExtraTo.switches, switchId);
			}

            if (SwitchesChanged != null)
            {
                SwitchesChanged();
            }

            // only send to server if we don't have pending switches which are about to be sent
            if (sendToServer)
            {
                Profile.SendSwitches();
            }
		}
		
		return hasChanged;
	}

    /// <summary>
    /// Removes all switches which are considered to be removable on local device only. Not sent to server.
    /// </summary>
    public void RemoveSwitches(Predicate<string> predicate, bool sendToServer = true)
    {
        // Rebuilds the array only when the predicate removed something, and raises no
        // SwitchesChanged.
        var switches = new System.Collections.Generic.List<string>(profileExtraTo.switches);
        if (switches.RemoveAll(predicate) > 0)
            profileExtraTo.switches = switches.ToArray();
    }

    public bool TutorialDonePrologueBattle {
        get { return HasSwitch("sc-done-prologue-battle"); }
    }

    public bool TutorialFinished
    {
        get { return HasSwitch("tutorialfinished"); }
    }

    public bool HasSwitch(string switchId) {
        return profileExtraTo.switches.Contains(switchId);
    }

    public int TutorialGroup
    {
        get 
        {
            // A positive override from game features wins over the group stored in the profile.
            if (GameFeatures.Instance.Features_OverrideTutorialGroup > 0)
                return GameFeatures.Instance.Features_OverrideTutorialGroup;
            return profileExtraTo.tutorialGroup;
        }
    }

    /// <summary>
    /// Trims player name to limited length allowed.
    /// </summary>
    /// <returns>The cropped player name.</returns>
    public static string CropName(string name)
    {
        // Null passes through unchanged. Otherwise the name is trimmed, then cut to maxPlayerName
        // characters: with a limit of 12, a 16-character trimmed name keeps its first 12.
        if (name != null)
        {
            name = name.Trim();
            if (name.Length > Config.Shared.globals.maxPlayerName) 
            {
                name = name.Substring(0, (int)Config.Shared.globals.maxPlayerName);
            }
        }
        return name;
    }

    /// <summary>
    /// Checks whether player name is valid.
    /// </summary>
    public static bool IsNameValid(string name)
    {
        // The minimum is checked against the trimmed length but the maximum against the raw
        // length, so surrounding spaces count toward the limit. For example, with a minimum of 3,
        // "  ab  " fails.
        return (name != null && 
                name.Trim().Length >= Config.Globals.minPlayerName &&
                name.Length <= Config.Shared.globals.maxPlayerName &&
                CharUtils.IsValidNameInput(name));
    }

    #endregion
}
