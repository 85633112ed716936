/*
 * Drives the on-map overlay for an alliance map node. It fades the widget in or out with camera
 * zoom, ignores clicks while the widget is nearly transparent, and refills its labels, role
 * colours and rooster symbol. Member changes and relic-project expiry do not refill the overlay
 * directly: they set the invalidated flag, and the next Update calls Populate once and clears the
 * flag. For project nodes, Populate subscribes to the in-progress project status, so its Updated
 * and Completed events refresh the rooster, and UpdateRoosterForCompletedProject rebinds to
 * whichever status is in progress next. Handlers are removed before each rebind and in OnDestroy,
 * so the same handler is never attached twice.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using Wolf;


[RequireComponent(typeof(UIWidget))]
public class AllianceMapNodeOverlayUI : MapNodeOverlayUI {

    [SerializeField]
	private UIWidget[] recolorObjects;
	/// <summary>
	/// The UIWidget that RequireComponent guarantees on this object; its alpha is both tweened by
	/// zoom and checked in OnColliderClicked.
	/// </summary>
	private UIWidget widget;
	/// <summary>
	/// A field-of-view limit: at 0 or below the overlay stays fully visible, otherwise it shows
	/// only while the camera field of view is below the limit. GetActualZoomThreshold can replace
	/// it for role and non-main project nodes.
	/// </summary>
	[SerializeField]
	private float zoomThreshold;
    [SerializeField]
	private float fadingDelay = 0.5f;
	[SerializeField]
	private RoosterSymbol rooster;

    /// <summary>
    /// Clicks are forwarded only while the widget alpha is at least this value.
    /// </summary>
    [SerializeField] protected float opacityRequiredForInteraction = 0.05f;

    [SerializeField]
    private AllianceProjectStatus projectStatus;
	/// <summary>
	/// Captured once in Awake, so the same instance is used for unsubscribing in OnDestroy and for
	/// the relic expiry check.
	/// </summary>
	private Alliance alliance;
	/// <summary>
	/// Set by Invalidate and consumed in Update, so several triggers within one frame lead to a
	/// single Populate.
	/// </summary>
	private bool invalidated;
	/// <summary>
	/// Until this is true, Update polls CheckExpired every frame; Populate sets it to true right
	/// away for non-relic projects.
	/// </summary>
	private bool expiryChecked;
    
    
	/// <summary>
	/// Registers for member-list changes and sets the starting alpha directly, without a tween,
	/// using Camera.main rather than IsoCamera.
	/// </summary>
	protected override void Awake()
	{
		this.widget = base.GetComponent<UIWidget>();
		this.alliance = Session.Instance.MyAlliance;
		if (this.alliance != null)
		{
			this.alliance.Members.Changed += this.Invalidate;
		}

		// Example: with a threshold of 30, a field of view of 25 gives alpha 1 and a field of view
		// of 40 gives alpha 0.
		if (this.widget != null) this.widget.alpha = (this.zoomThreshold <= 0f || (Camera.main.fieldOfView < this.GetActualZoomThreshold())) ? 1f : 0f;
		base.Awake();
	}
	/// <summary>
	/// Detaches from the alliance member list and from the project status, so neither event source
	/// keeps calling into a destroyed component.
	/// </summary>
	private void OnDestroy()
	{
		if (this.alliance != null)
		{
			this.alliance.Members.Changed -= this.Invalidate;
		}
        
		if (this.projectStatus != null)
		{
			this.projectStatus.Updated -= this.UpdateRooster;
			this.projectStatus.Completed -= this.UpdateRoosterForCompletedProject;
		}
	}
	private void Invalidate()
	{
		this.invalidated = true;
	}
	protected override void Update()
	{
		if (this.widget != null)
		{
			// Each frame restarts a tween toward 1 or 0 over fadingDelay seconds; with no active
			// IsoCamera or a non-positive threshold, the alpha is set to 1 at once.
			if (this.zoomThreshold > 0f && IsoCamera.Current)
			{
				float fieldOfView = IsoCamera.Current.theCamera.fieldOfView;
				float actualZoomThreshold = this.GetActualZoomThreshold();
				TweenAlpha.Begin(this.widget.gameObject, this.fadingDelay, (fieldOfView < actualZoomThreshold) ? 1f : 0f);
			}
			else
			{
				this.widget.alpha = 1f;
			}
		}
		
        // Once a relic project's expiry has passed, this forces one refill and stops the polling.
        if (!this.expiryChecked)
		{
			if (this.CheckExpired())
			{
				this.Invalidate();
				this.expiryChecked = true;
			}
		}

		if (this.invalidated)
		{
			// The flag is cleared before Populate runs, so only a later Invalidate schedules
			// another refill.
			this.invalidated = false;
			this.Populate();
		}

		base.Update();
	}

    /// <summary>
    /// Role nodes always use the game-feature role threshold, and non-main project nodes use the
    /// project threshold; all other nodes keep the serialized value. So for role nodes the stored
    /// zoomThreshold only matters through the greater-than-zero test in Update, which is how
    /// setting it to 0 disables fading.
    /// </summary>
    private float GetActualZoomThreshold() {
        float actualThreshold = this.zoomThreshold;
        if (NodeView is AllianceMapRoleNodeView) {
            actualThreshold = GameFeatures.Instance.Map_AllianceZoomThreshold_Role;
        }
        else if (NodeView is AllianceMapProjectNodeView) {
            AllianceMapProjectNodeView node = NodeView as AllianceMapProjectNodeView;
            if (!node.isMain()) {
                actualThreshold = GameFeatures.Instance.Map_AllianceZoomThreshold_Project;
            }
        }

        return actualThreshold;
    }

    public void SetZoomThreshold(float threshold) {
        this.zoomThreshold = threshold;
    }
    
	/// <summary>
	/// With the default of 0.05, a node that has faded out cannot be clicked; a missing widget
	/// never blocks the click.
	/// </summary>
	protected override void OnColliderClicked()
	{
        if ((this.widget == null || this.widget.alpha >= opacityRequiredForInteraction))
        {
            base.OnColliderClicked();
        }
    }

	/// <summary>
	/// Refreshes the rooster first. Typed alliance nodes then get a highlight and a name from their
	/// node type. Project nodes rebind the project status, recolour by their associated role, stop
	/// if alliances are locked, and then fill the name and subtitle through the relic, temporary or
	/// perk branch.
	/// </summary>
	protected override void Populate()
	{
		this.UpdateRooster();

		AllianceMapNodeView allianceMapNodeView = this.NodeView as AllianceMapNodeView;
		if (allianceMapNodeView)
		{
			AllianceMapNodeType nodeType = allianceMapNodeView.NodeType;
            // AddMissingComponent reuses an existing highlight, so repeated Populate calls do not
            // stack components.
            ActionHighlightUi actionHighlightUi = base.gameObject.AddMissingComponent<ActionHighlightUi>();
			actionHighlightUi.HighlightType = ActionHighlightType.DownArrow;
			actionHighlightUi.HighlightOffset = new Vector3(0f, 45f);
			// Example: node type WarRoom gives the highlight key "alliancemap-WarRoom" and the
			// name key "alliance-warroom".
			actionHighlightUi.SetHighlightKey("alliancemap-" + nodeType.ToString());
			PopulateUtil.Populate(this.nameLabel, Lang.Tran("alliance-" + nodeType.ToString().ToLower(), null));
		}
        
		AllianceMapProjectNodeView allianceMapProjectNodeView = this.NodeView as AllianceMapProjectNodeView;
		if (allianceMapProjectNodeView)
		{
			UserProfile profile = Session.Instance.Profile;
			Alliance alliance = profile.Alliance;
			if (alliance != null)
			{
				// Detach from the previously bound status before replacing it, or its events would
				// keep firing into this overlay.
				if (this.projectStatus != null)
				{
					this.projectStatus.Updated -= this.UpdateRooster;
					this.projectStatus.Completed -= this.UpdateRoosterForCompletedProject;
				}
				this.projectStatus = alliance.Projects.GetInProgressProjectStatus(allianceMapProjectNodeView.ProjectTemplate);
				if (this.projectStatus != null)
				{
					this.projectStatus.Updated += this.UpdateRooster;
					this.projectStatus.Completed += this.UpdateRoosterForCompletedProject;
				}
			}

			AllianceRoleReference associatedRole = allianceMapProjectNodeView.associatedRole;
			AllianceRole allianceRole = null;
			// An empty role id leaves allianceRole null, which skips the recolouring and the
			// plural role-name fallback further down.
			string id = associatedRole.id;
			if (!string.IsNullOrEmpty(id))
			{
				allianceRole = Config.Shared.GetAllianceRoleConfigById(id);
			}
			if (allianceRole != null)
			{
				// Recolouring happens only when the role config yields a colour; otherwise the
				// widgets keep their current colours.
				Color? roleColor = ConfigUtils.GetRoleColor(allianceRole);
				if (roleColor.HasValue)
				{
					foreach (UIWidget current in this.recolorObjects)
					{
						current.color = roleColor.Value;
					}
				}
			}
            
			if (!AllianceUtils.AreAlliancesUnlocked()) return;

			AllianceProjectTemplate projectTemplate = allianceMapProjectNodeView.ProjectTemplate;
            // if not a relic project, we are implicitly not expired
            expiryChecked = projectTemplate.relicProject ? CheckExpired() : true;

			if (this.subtitleLabel && projectTemplate != null)
			{
				if (projectTemplate.relicProject)
				{
					// For relic projects the name comes from the relic being challenged. The
					// subtitle counts down to the status Expiry when it is positive and is blanked
					// otherwise. With no relic, both labels stay untouched.
					RelicData relic = RelicUtils.GetChallengingRelic(profile);
					if(relic != null){
						PopulateUtil.Populate(this.nameLabel, Lang.Tran(relic.name));
						if (projectStatus != null && projectStatus.Expiry > 0)
						{
							Countdown countdown = this.subtitleLabel.gameObject.AddMissingComponent<Countdown>();
							countdown.SetCountdownLabel(this.subtitleLabel);
							countdown.SetDoneTran("relicproj-countdown-done");
							countdown.SetFormatTran("relicproj-countdown");
							countdown.SetTargetTime(projectStatus.Expiry.UnixTimeStampToDateTime());
						}
						else
						{
							PopulateUtil.Populate(this.subtitleLabel, string.Empty);
						}
					}
				}
				else if (projectTemplate.temporary)
				{
					PopulateUtil.Populate(this.nameLabel, Lang.Tran(projectTemplate.name));
					if (this.nameLabel != null)
					{
						// The live-config entry is looked up by upgrade path id, and a staging
						// entry gets a visible prefix on its name.
						TemporaryAllianceProject temporaryProject = Config.LiveConfig.GetTemporaryAllianceProjectById(projectTemplate.upgradePath.id);
						if (temporaryProject != null && temporaryProject.liveStatus == LiveStatus.Staging)
						{
							this.nameLabel.text = "[STAGING]" + this.nameLabel.text;
						}
					}
					Countdown temporaryCountdown = this.subtitleLabel.gameObject.AddMissingComponent<Countdown>();
					temporaryCountdown.SetCountdownLabel(this.subtitleLabel);
					AllianceProjectDefaultContextMenu.SetupTemporaryCountdown(temporaryCountdown, projectTemplate.upgradePath.id);
				}
				else if (projectTemplate.perks != null && projectTemplate.perks.Length > 0)
				{
					// Only the first perk is considered. If it is not a value modifier, the next
					// level's first perk is used instead, so the subtitle can describe what the
					// upgrade brings.
					PerkTemplate perkTemplate = projectTemplate.perks[0];
					if (!(perkTemplate is ValueModifierPerk))
					{
						AllianceProjectTemplate nextLevel = projectTemplate.GetNextLevel();
						if (nextLevel != null && nextLevel.perks != null && nextLevel.perks.Length > 0)
						{
							perkTemplate = nextLevel.perks[0];
						}
					}
					if (perkTemplate is ValueModifierPerk && alliance != null)
					{
						PerkModifierType perkType = ((ValueModifierPerk)perkTemplate).perkType;
						int roleCount = 0;
						uint maxRoleCount = 0u;
						string roleName = null;
						bool showsRoleCount = false;
						AllianceMembers members = alliance.Members;
						AllianceRole[] allianceRoleConfigs = Config.Shared.allianceRoleConfigs;
						// There is no break, so when several role configs share the perk type, the
						// last match sets the counts and the name.
						foreach (AllianceRole roleConfig in allianceRoleConfigs)
						{
							if (perkType == roleConfig.perkModifierType)
							{
								roleCount = members.GetRoleCount(roleConfig);
								maxRoleCount = members.GetMaxRoleCount(roleConfig);
								roleName = AllianceUtils.GetLocalisedFromNumber(roleConfig, maxRoleCount);
								showsRoleCount = true;
							}
						}
						// The member-cap perk replaces any role figures with the current member
						// count and the member cap. The max-portal-level perk gets a name but no
						// count, which leads to the "Improve" subtitle.
						if (perkType == PerkModifierType.AllianceMemberCapAdd)
						{
							roleCount = members.Members.Count;
							maxRoleCount = members.GetMaxMemberCount();
							roleName = Lang.Tran("alliance-members", "Members");
							showsRoleCount = true;
						}
						else if (perkType == PerkModifierType.AllianceMaxPortalLevel)
						{
							roleName = Lang.Tran("alliance-maxportal", "Donations");
						}
						else if (roleName == null && !string.IsNullOrEmpty(id))
						{
							roleName = Lang.Tran(AllianceUtils.GetNameIdPlural(allianceRole), null);
						}
						// Counted perks with a positive cap show, for example, 3 of 5 as "3/5
						// ROLE"; a cap of 0 shows "UNLOCK ROLE". Uncounted perks with a name show
						// "IMPROVE ROLE", and the subtitle is empty otherwise.
						if (showsRoleCount)
						{
							if (maxRoleCount > 0u)
							{
								this.subtitleLabel.text = Lang.Tran("allianceMap-project-roleInc-subtitle", new System.Collections.Generic.Dictionary<string, string>
								{
									{
										"num",
										string.Empty + roleCount
									},
									{
										"cap",
										string.Empty + maxRoleCount
									},
									{
										"role",
										roleName
									}
								}, "[num]/[cap] [role]").ToUpper();
							}
							else
							{
								this.subtitleLabel.text = Lang.Tran("allianceMap-project-roleUnlock-subtitle", new System.Collections.Generic.Dictionary<string, string>
								{
									{
										"role",
										roleName
									}
								}, "Unlock [role]").ToUpper();
							}
						}
						else if (roleName != null)
						{
							this.subtitleLabel.text = Lang.Tran("allianceMap-project-roleImprove-subtitle", new System.Collections.Generic.Dictionary<string, string>
							{
								{
									"role",
									roleName
								}
							}, "Improve [role]").ToUpper();
						}
						else
						{
							this.subtitleLabel.text = string.Empty;
						}
					}
					else
					{
						this.subtitleLabel.text = string.Empty;
					}
				}
				else
				{
					this.subtitleLabel.text = string.Empty;
				}
			}
		}
	}
	/// <summary>
	/// Returns true only for a relic project node with an alliance, whose status on the same
	/// upgrade path has a positive Expiry that the server time in milliseconds has passed.
	/// </summary>
	private bool CheckExpired()
	{
		AllianceMapProjectNodeView allianceMapProjectNodeView = this.NodeView as AllianceMapProjectNodeView;
		if (allianceMapProjectNodeView != null)
		{
			AllianceProjectTemplate projectTemplate = allianceMapProjectNodeView.ProjectTemplate;
			if (projectTemplate.relicProject && this.alliance != null)
			{
				AllianceProjectStatus currentStatusByUpgradePath = this.alliance.Projects.GetCurrentStatusByUpgradePath(projectTemplate.upgradePath_id);
				if (currentStatusByUpgradePath != null && currentStatusByUpgradePath.Expiry > 0L)
				{
					long currentTimeLongMs = BasicServerTime.Instance.GetCurrentTimeLongMs();
					if (currentTimeLongMs > currentStatusByUpgradePath.Expiry)
					{
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Sets the rooster to state 1 when the project is ready for donation. Non-project nodes, or a
	/// missing alliance, give state 0.
	/// </summary>
	private void UpdateRooster()
	{
		if (this.rooster != null)
		{
			AllianceMapProjectNodeView allianceMapProjectNodeView = this.NodeView as AllianceMapProjectNodeView;
			Alliance alliance = Session.Instance.Profile.Alliance;
			if (allianceMapProjectNodeView && alliance != null)
			{
				bool readyForDonation = alliance.Projects.IsReadyForDonation(allianceMapProjectNodeView.ProjectTemplate);
				this.rooster.Refresh(readyForDonation ? 1 : 0);
			}
			else
			{
				this.rooster.Refresh(0);
			}
		}
	}
	/// <summary>
	/// Runs when the bound status completes. It detaches, binds to the next in-progress status for
	/// the same template (which may be null, leaving nothing bound), and then refreshes the
	/// rooster.
	/// </summary>
	private void UpdateRoosterForCompletedProject()
	{
		AllianceMapProjectNodeView allianceMapProjectNodeView = this.NodeView as AllianceMapProjectNodeView;
		if (this.projectStatus != null)
		{
			this.projectStatus.Updated -= this.UpdateRooster;
			this.projectStatus.Completed -= this.UpdateRoosterForCompletedProject;
		}
		Alliance alliance = Session.Instance.Profile.Alliance;
		if (alliance != null)
		{
			AllianceProjects projects = alliance.Projects;
			this.projectStatus = projects.GetInProgressProjectStatus(allianceMapProjectNodeView.ProjectTemplate);
			if (this.projectStatus != null)
			{
				this.projectStatus.Updated += this.UpdateRooster;
				this.projectStatus.Completed += this.UpdateRoosterForCompletedProject;
			}
		}
		this.UpdateRooster();
	}
}
