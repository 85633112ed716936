/*
 * Holds a player's whole client-side state and converts it to and from the PlayerTO transfer
 * object. The constructor builds a fixed set of components, each given this profile as parent.
 * PopulateToTO and PopulateFromTO first handle the profile's own fields and then hand the same
 * PlayerTO to every component in registration order. Loading also wires in alliance membership,
 * chat settings, the griffin expiry poll and, when asked, a village world. The lazily created
 * profile-extra data backs several settings that the Send methods enqueue as server commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using model.player;
using UnityEngine;
using Wolf;
using comms;
using com.torvinex.wolf.model;
using TorviNex.Lang;
public class PlayerProfile {
	/// <summary>
	/// Written into the ProfileTO on save, read back on load, and passed with Info.Flag to decide
	/// IsFemale.
	/// </summary>
	public string Clide;

    private string _name;
	public readonly PlayerInfo Info;
	public readonly PlayerTroops Troops;
	public readonly PlayerCrafting Crafting;
	public readonly PlayerTitans Titans;
	public readonly PlayerTimeLimitedTitans TimeLimitedTitans;
	public readonly PlayerPerks Perks;
	public readonly PlayerStatues Statues;
	public readonly SurvivalEvents SurvivalEvents;
	public readonly TitanGear TitanGear;
	public readonly PlayerTimeLimitedGriffins Griffins;
	/// <summary>
	/// Backing store for profileExtraTo; created on first read and replaced wholesale by
	/// PopulateFromTO.
	/// </summary>
	ProfileExtraTO _profileExtraTo;
	AnalyticsTargetingTO _analyticsTargetingTO;
	/// <summary>
	/// Changed only through the AllianceMembership setter, which keeps the Changed subscription and
	/// the alliance's member list in step.
	/// </summary>
	AllianceMember allianceMembership = null;
	
	public readonly StoredResources Resources = new StoredResources();

	/// <summary>
	/// Filled only by AddComponent; its order fixes the order in which components save and load.
	/// </summary>
	readonly List<IPlayerComponent> components = new List<IPlayerComponent>();

	/// <summary>
	/// The order of registration here is the order in which components see PopulateToTO and
	/// PopulateFromTO. The griffin component is handed Session.Instance's UI events and queues, so
	/// a Session instance has to exist before a profile is built.
	/// </summary>
	public PlayerProfile() {
		AddComponent(Info = new PlayerInfo());
		AddComponent(Perks = new PlayerPerks());
		AddComponent(Troops = new PlayerTroops());
		AddComponent(Crafting = new PlayerCrafting());
		AddComponent(Titans = new PlayerTitans());
		AddComponent(TimeLimitedTitans = new PlayerTimeLimitedTitans());
		AddComponent(Statues = new PlayerStatues());
		AddComponent(SurvivalEvents = new SurvivalEvents());
		AddComponent(TitanGear = new TitanGear());
		AddComponent(Griffins = new PlayerTimeLimitedGriffins(Session.Instance.UiEvents, Session.Instance.Queues));
	}

    public event Action NameChanged;
    public event Action AllianceMembershipChanged;

    /// <summary>
    /// The getter turns a null name into an empty string. Assigning a different value resets NameId
    /// to -1 and raises NameChanged; assigning the same value does nothing.
    /// </summary>
    public string Name {
        get { return _name ?? String.Empty; }
        set {  if (_name != value) {
            _name = value;
                NameId = -1;
                if (NameChanged != null) {
                    NameChanged();
                }
            }
        }
    }

    public int NameId { get; private set; }

    /// <summary>
    /// Example: Name "Knight" with NameId 7 gives "Knight#7"; right after a rename, before a new id
    /// is loaded, it reads "Knight#-1".
    /// </summary>
    public string UniqueName { get { return Name + "#" + NameId; } }

    public bool IsDebug { get; private set; }
    
    public Alliance Alliance { get { return AllianceMembership != null ? AllianceMembership.Alliance : null; } }

    public bool InAlliance { get { return AllianceMembership != null; } }

    public TileWorld World { get; private set; }

    public bool IsFemale {
        get { return ConfigUtils.IsFemale(Info.Flag, Clide); }
    }

	/// <summary>
	/// Protected, so subclasses can register further components, which join the end of the save and
	/// load order.
	/// </summary>
	protected void AddComponent(IPlayerComponent component) {
		components.Add(component);
		component.SetParent(this);
	}

	/// <summary>
	/// Never returns null: a missing value is replaced by an empty ProfileExtraTO on first read.
	/// The setter accepts null, which the next read then replaces.
	/// </summary>
	public ProfileExtraTO profileExtraTo {
		get {
			if (_profileExtraTo == null) {
				_profileExtraTo = new ProfileExtraTO();
			}
			return _profileExtraTo;
		}
		set { _profileExtraTo = value; }
	}

	public AnalyticsTargetingTO analyticsTargetingTO {
		get {
			if (_analyticsTargetingTO == null) {
				_analyticsTargetingTO = new AnalyticsTargetingTO();
			}
			return _analyticsTargetingTO;
		}
		set { _analyticsTargetingTO = value; }
	}

	/// <summary>
	/// Reading creates both the profile-extra object and its videosWatched entry when missing, so
	/// both exist after any read.
	/// </summary>
	public VideosWatchedTO videosWatchedTo
	{
		get {
            if (profileExtraTo.videosWatched == null){
				profileExtraTo.videosWatched = new VideosWatchedTO();
			}
			return profileExtraTo.videosWatched;
		}
		set { profileExtraTo.videosWatched = value; }
	}


	/// <summary>
	/// Builds a fresh PlayerTO on each call. World must already be set, because the village layout
	/// is taken from World.Factory.
	/// </summary>
	virtual public PlayerTO PopulateToTO()
	{
		var profileTO = new ProfileTO() {
			name = Name,
			clide = Clide
		};
		
		ArrayUtils.AddToArray(ref profileTO.resources, Resources.CreateTos().ToArray());

		// Stays null for a player outside an alliance, so the PlayerTO then carries no alliance
		// and the profile no role.
		AllianceTO allianceTO = null;
		if (AllianceMembership != null) {
			allianceTO = AllianceMembership.Alliance.PopulateToTO();
			profileTO.allianceRole = AllianceUtils.GetRoleId(AllianceMembership.Role);
		}

		// profileExtra takes the backing field, not the lazy property, so it stays null if nothing
		// has read or assigned profileExtraTo yet.
		var player = new PlayerTO() {
			profile = profileTO,
			alliance = allianceTO,
			villageLayout = World.Factory.PopulateLayoutTO(null),
			profileExtra = _profileExtraTo
		};

		components.ForEach(c => c.PopulateToTO(player));

		return player;
	}

	/// <summary>
	/// Missing profile, profileExtra and analyticsTargeting parts of the given PlayerTO are filled
	/// with empty objects, so the caller's object is changed and components can rely on
	/// to.profileExtra being set. loadVillage false skips building the world; snapshot true keeps
	/// the alliance out of the session's shared alliance registry.
	/// </summary>
	virtual public void PopulateFromTO(PlayerTO to, bool loadVillage = true, bool snapshot = false)
    {
        if (to.profile == null) {
            to.profile = new ProfileTO();
        }

        var profileTO = to.profile;
        if (profileTO != null) {
			// Name is set before NameId because the Name setter resets NameId to -1 on a change;
			// the other order would lose the loaded id.
			Name = profileTO.name;
			Clide = profileTO.clide;
			Resources.Set(profileTO.resources);
			NameId = profileTO.nameId;
			IsDebug = profileTO.debug;
		}

		if (to.profileExtra == null) {
			to.profileExtra = new ProfileExtraTO();
		}
		profileExtraTo = to.profileExtra;

		if (to.analyticsTargeting == null) {
			to.analyticsTargeting = new AnalyticsTargetingTO();
		}
		analyticsTargetingTO = to.analyticsTargeting;

		// Chat settings reach the session only when present; otherwise the session keeps its
		// current ones.
		if (profileExtraTo.chatSettings != null) {
			Session.Instance.Chat.settings = profileExtraTo.chatSettings;
        }

		// Components load after profileExtra is in place. The griffin poll restarts afterwards
		// because it works on the list just loaded; it is given Session.Instance.Profile rather
		// than this object.
		components.ForEach(c => c.PopulateFromTO(to));
		if (Griffins != null) {
			Griffins.RestartGriffinExpiryPoll(Session.Instance.Profile);
		}

		if (to.alliance != null) {
            var allianceTO = to.alliance;
            // A snapshot gets a standalone Alliance; otherwise the session's alliance with that id
            // is reused or created, so repeated loads share one object.
            var alliance = snapshot
                ? new Alliance(allianceTO.id, allianceTO.name, true)
                : Session.Instance.Alliances.GetOrCreate(allianceTO.id, allianceTO.name);
            // The role is read from the profile's allianceRole id, the counterpart of
            // AllianceUtils.GetRoleId used on save.
            var role = AllianceUtils.GetRole((to.profile != null) ? to.profile.allianceRole : null);
            alliance.PopulateFromTO(allianceTO);
            alliance.Members.Add(this, role);
        }
     
        else
        {
            // A pending membership request is taken only when the player has no alliance;
            // otherwise MembershipRequest keeps its earlier value.
            MembershipRequest = to.membershipRequest;
        }

        // The village world is built only when a layout is present and loadVillage is true; this
        // profile is its sole player, at index 0.
        if (to.villageLayout != null && loadVillage) {
            var playerInfos = new List<WorldPlayerInfo>() { new WorldPlayerInfo(0, this) };
            var worldSetup = new CanvasWorldSetup(to.villageLayout, playerInfos);
            SetWorld(new TileWorld(worldSetup));
        }
    }
	
    public AllianceMembershipRequestTO MembershipRequest { get; set; }

	/// <summary>
	/// Switching first detaches the old membership: it stops listening to its Changed event and,
	/// unless already removed, takes it out of its alliance's member list. The new one is then
	/// stored and listened to, and OnAllianceMembershipChanged receives the previous one.
	/// </summary>
	public AllianceMember AllianceMembership {
		get { return allianceMembership; }
		set {
			if (allianceMembership != value) {
				var prevMembership = allianceMembership;

				if (allianceMembership != null) {
					allianceMembership.Changed -= HandleMembershipChange;
					if (!allianceMembership.WasRemoved) {
					    allianceMembership.Alliance.Members.Remove(allianceMembership);
					}
				}
				
				allianceMembership = value;
				
				if (value != null) {
					allianceMembership.Changed += HandleMembershipChange;
				}

				OnAllianceMembershipChanged(prevMembership);
			}
		}
	}
	
	/// <summary>
	/// The base version ignores prevMembership and only raises AllianceMembershipChanged.
	/// </summary>
	virtual protected void OnAllianceMembershipChanged(AllianceMember prevMembership) {
		if (AllianceMembershipChanged != null) {
			AllianceMembershipChanged();
		}
	}

	/// <summary>
	/// Clearing a removed membership runs the setter; since WasRemoved is true there, the setter
	/// does not remove it from the alliance a second time.
	/// </summary>
	void HandleMembershipChange(AllianceMember membership) {
		if (membership.WasRemoved) {
			AllianceMembership = null;
		}
	}


	virtual public void SetWorld(TileWorld world) {
        World = world;
    }

    public EntityOwner EntitiesOwner { get { return World != null ? World.DefensiveOwner : null; } }
    /// <summary>
    /// Falls back to level 2 when there is no world or no defensive owner yet.
    /// </summary>
    public int CastleLevel { get { return EntitiesOwner == null ? 2 : EntitiesOwner.CastleLevel; } }

	/// <summary>
	/// Each Send method enqueues a command carrying the current profileExtraTo value; load and save
	/// never call them, so changing a setting locally does not send it.
	/// </summary>
	public void SendSwitches() {
		UpdateSwitchesCommand.CreateAndEnqueue (profileExtraTo.switches);
	}
	
	public void SendAdvisorTitan() {
        UpdateAdvisorTitanCommand.CreateAndEnqueue(profileExtraTo.adviserTitanId);
	}

	public void SendPreviousBattleSetup() {
        // Squads are validated before the previous battle setup is sent.
        Troops.ValidateSquads();
        UpdatePreviousBattleSetupCommand.CreateAndEnqueue(profileExtraTo.previousBattleSetup);
	}

	public void SendDisabledNotifications() {
		UpdateDisabledNotificationsCommand.CreateAndEnqueue(profileExtraTo.disabledNotifications);
	}

	public void SendRateGame() {
		UpdateRateGameCommand.CreateAndEnqueue(
			profileExtraTo.rateGameConfirmedTime,
			profileExtraTo.rateGameDismissedTime,
			profileExtraTo.rateGameClientVersion);
	}

	public void SendPushNotificationTimes() {
		UpdatePushNotificationTimesCommand.CreateAndEnqueue(
			profileExtraTo.pushNotificationConfirmedTime,
			profileExtraTo.pushNotificationDismissedTime);
	}
}
