/*
 * Shows one numbered slot of an alliance role as locked, empty or filled by switching on one of
 * three child nodes, based on the local player's alliance. Start hooks Refresh to member, project
 * and membership-change events, and OnDestroy unhooks them under the same condition. With
 * autoTracking on, Start also resolves the role from config and draws the slot once. Setup runs
 * the layout and can then fire OnRefresh, which a context menu on the same object uses to redraw
 * itself. Callers read Role, CurrentState and CurrentMember afterwards to learn what the slot
 * shows.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class AllianceRolePortrait : MonoBehaviour
{
    /// <summary>
    /// Fired by Setup only when callOnRefresh is true; as a plain delegate field, assigning it with
    /// = drops any earlier listener.
    /// </summary>
    public System.Action OnRefresh;
	
    [SerializeField]
    public AllianceRoleReference role;
    [SerializeField]
    public int order;
    [SerializeField]
    public bool autoTracking;
    [SerializeField]
    UIWidget[] recolorObjects;
    [SerializeField]
    [Header("Locked")]
    GameObject lockedNode;
    [SerializeField]
    UILabel lockedRequirementLabel;
    [SerializeField]
    [Header("Empty")]
    GameObject emptyNode;
    [SerializeField]
    [Header("Filled")]
    GameObject filledNode;
    [SerializeField]
    AllianceMemberPortrait filledPortrait;

    public AllianceRole Role { get; private set; }
    public EState CurrentState { get; private set; }
    public AllianceMember CurrentMember { get; private set; }

    private void Start()
    {
        // With no profile or alliance at Start nothing is hooked, so the slot will not redraw
        // itself on later changes.
        if (Session.HasProfile && Session.Instance.Profile.Alliance != null)
        {
            Session.Instance.Profile.Alliance.Members.Changed += Refresh;
            Session.Instance.Profile.Alliance.Projects.ProjectsUpdated += Refresh;
            Session.Instance.Profile.AllianceMembershipChanged += Refresh;
        }
        
        if (autoTracking)
        {
            Role = Config.Shared.GetAllianceRoleConfigById(role.id);
            Refresh();
        }
    }

    private void Refresh()
    {
        // Unity's overloaded equality makes this false for a destroyed component that is still
        // subscribed, so no destroyed object is touched.
        if (this != null && gameObject != null)
            Setup(Role, order, true);
    }

    void OnDestroy()
    {
        if (Session.HasProfile && Session.Instance.Profile.Alliance != null)
        {
            Session.Instance.Profile.Alliance.Members.Changed -= Refresh;
            Session.Instance.Profile.Alliance.Projects.ProjectsUpdated -= Refresh;
            Session.Instance.Profile.AllianceMembershipChanged -= Refresh;
        }
    }
    
    public void Setup(AllianceRole role, int order, bool callOnRefresh)
    {
        SetupInner(role, order);
        if (callOnRefresh)
        {
            if (OnRefresh != null)
                OnRefresh();
        }
    }

    private void SetupInner(AllianceRole role, int order) {
        // A null role leaves nodes, state and member exactly as they were.
        if (role == null)
            return;
        
        this.Role = role;
        this.order = order;
        // Cleared up front so locked and empty results report no member.
        CurrentMember = null;
    	
        // All three nodes are hidden first; at most one is switched back on below.
        GameObjectUtils.SetActiveIfExists(lockedNode, false);
        GameObjectUtils.SetActiveIfExists(emptyNode, false);
        GameObjectUtils.SetActiveIfExists(filledNode, false);

        if (role == null)
        {
            Logger.WarnCh("alliance", "Alliance role is not valid");
            return;
        }
    
        // Without a profile every node stays hidden and CurrentState keeps its previous value.
        if (!Session.HasProfile)
            return;
        
        // Default for the early exits below; with no alliance the whole object is hidden and the
        // state reads Locked.
        CurrentState = EState.Locked;

        var alliance = Session.Instance.Profile.Alliance;
        if (alliance == null)
        {
            gameObject.SetActive(false);
            return;
        }

        if (recolorObjects != null)
        {
            var color = ConfigUtils.GetRoleColor(role);
            if (color.HasValue && color.HasValue)
            {
                foreach (var widget in recolorObjects)
                    widget.color = color.Value;
            }
        }
        
        // The default role's capacity is the alliance's overall member cap; every other role uses
        // its own per-role cap.
        var roleSlotMax = role == Config.Shared.globals.allianceDefaultRole ? alliance.Members.GetMaxMemberCount() : alliance.Members.GetMaxRoleCount(role);
        
        // Locked position
        if (order >= roleSlotMax)
        {
            // Only the first slot past the cap shows as locked with its unlock text. With a cap of
            // 3, order 3 is locked and order 4 or higher hides the whole object.
            if (order - roleSlotMax >= 1)
            {
                gameObject.SetActive(false);
				return;
            }
            GameObjectUtils.SetActiveIfExists(lockedNode, true);
            if (lockedRequirementLabel != null)
            {
                lockedRequirementLabel.text = GetRoleRequirementMessage(alliance, role, order);
            }
            CurrentState = EState.Locked;
            return;
        }

        // A slot within the cap but past the number of holders is an open position.
        var rolePeople = alliance.Members.FindByRole(role);
        // Empty position
        if (order >= rolePeople.Count)
        {
            GameObjectUtils.SetActiveIfExists(emptyNode, true);
            CurrentState = EState.Empty;
            return;
        }
        		
        // Holders are mapped to slots by list position, so slot 0 shows the first member returned
        // by FindByRole.
        CurrentMember = rolePeople[order];
        GameObjectUtils.SetActiveIfExists(filledNode, true);
        if (filledPortrait != null)
        {
            filledPortrait.Setup(CurrentMember, false);
        }
        CurrentState = EState.Filled;
    }
    
    /// <summary>
    /// Returns text naming the alliance project whose perk would raise this role's cap, or an empty
    /// string when no such project is found.
    /// </summary>
    static string GetRoleRequirementMessage(Alliance alliance, AllianceRole role, int order)
    {

        var requirementDescription = string.Empty;
		var currentCap = alliance.Members.GetMaxRoleCount(role);

		// Candidates are ValueModifierPerks whose perkType matches the role's perkModifierType.
		var perksOfSameType = Config.Shared.perks.ToList().FindAll(p => 
		{
			if(p is ValueModifierPerk) 
			{
				if(role.perkModifierType == ((ValueModifierPerk)p).perkType) return true;
			}
			return false;

		});
		// Sorted by ascending value so the Find below picks the smallest perk that is enough.
		perksOfSameType.Sort((l, r) => { return (int)(((ValueModifierPerk)l).value - ((ValueModifierPerk)r).value); });
        // First perk whose value plus role.maxLimit exceeds the current cap. With maxLimit 2, cap
        // 3 and perk values 1, 2, 3: 1+2=3 fails and 2+2=4 passes, so the value-2 perk is chosen.
        var requiredPerk = perksOfSameType.Find(p => { return ((ValueModifierPerk)p).value + role.maxLimit > currentCap; });
        var project = Config.Shared.allianceProjects.ToList().Find( 
				proj => 
				{
					// Projects carrying the extension key "hidden" with value "true" are skipped.
					return proj.perks.Any( perk => perk == requiredPerk )
							&& !proj.extensions.Any(e => e.key == "hidden" && e.value == "true");
				} );

        if (project != null)
        {
            // Level above 1 means an upgrade of an existing project, so the level goes into the
            // text; otherwise the player is told to build it.
            if (project.level > 1)
                requirementDescription = Lang.Tran("KingdomRoleUnlockDesc", new Dictionary<string, string> { { "ProjectName", Lang.Tran(project.name) }, { "ProjectLevel", project.level.ToString() } },
               "Upgrade your Kingdom’s [ProjectName] to Level [ProjectLevel] to unlock.");
            else
                requirementDescription = Lang.Tran("KingdomRoleNewUnlockDesc", "ProjectName", Lang.Tran(project.name), "Build a [ProjectName] to unlock.");
        }
        return requirementDescription;
    }

    public enum EState
    {
        Locked,
        Empty,
        Filled
    }
}
