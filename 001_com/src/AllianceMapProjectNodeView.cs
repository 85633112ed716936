/*
 * Places an alliance project's 3D model on the alliance map and keeps it in step with the
 * alliance's project progress. Awake turns the serialized project reference into a template. Start
 * then decides whether the node shows at all, based on alliance membership, loaded projects and
 * whether a temporary or relic project is currently allowed, and builds the model through Setup.
 * Refresh reruns Setup on every ProjectsUpdated event. Setup picks a zero-progress, upgrading or
 * finished prefab from the status pair found by GetProjectStatusPair, which also rewrites
 * currentProject as a side effect. Gaining or losing focus spawns or removes a bouncing selection
 * effect.
 */
using Holoville.HOTween;
using UnityEngine;
using com.torvinex.wolf.config;
using Wolf;
using com.torvinex.wolf.liveconfig;

[DisallowMultipleComponent]
public class AllianceMapProjectNodeView : BaseMapNodeView 
{
	[SerializeField]
	private AllianceProjectReference project;

	/// <summary>
	/// Level bounds checked against currentProject in Setup; a value of 0 leaves that side
	/// unbounded.
	/// </summary>
	[Header("Model")]
	[SerializeField]
	private int minLevel = 0;
	[SerializeField]
	private int maxLevel = 0;
	[SerializeField]
	public AllianceRoleReference associatedRole;
	[SerializeField]
	public Transform modelParent;
	/// <summary>
	/// Fixed template resolved once in Awake from the serialized reference; a null here hides the
	/// node for good in Start.
	/// </summary>
	private AllianceProjectTemplate projectTemplate = null;
	/// <summary>
	/// Template of the project's current status, overwritten by each GetProjectStatusPair call, so
	/// it can differ from projectTemplate as levels advance.
	/// </summary>
	private AllianceProjectTemplate currentProject = null;
	private bool isUpgrading = false;
	private GameObject model = null;
	/// <summary>
	/// Selection effect spawned in GainedFocus; it is not parented to the node, so LostFocus and
	/// OnDestroy must destroy it explicitly.
	/// </summary>
	private GameObject selectedModel = null;
	private Sequence focusBounceSeq;
	private Sequence bounceSeq;

	public com.torvinex.wolf.config.AllianceProjectTemplate ProjectTemplate
	{	get {return projectTemplate;}}

	private void Awake()
	{
		// Runs before Start, which relies on projectTemplate already being resolved.
		projectTemplate = Config.Shared.GetAllianceProjectById(project.id);
	}
	protected override void Start () 
	{
		if (projectTemplate == null)
		{
			SetVisible(false);
			return;
		}

		base.Start();

		// Without a profile and alliance there is no project state to show, so the node stays
		// hidden.
		if (Session.HasProfile && Session.Instance.Profile.Alliance != null)
		{
			if (IsHiddenTemporaryProject())
			{
				SetVisible(false);
				return;
			}
			else
			{
				var alliance = Session.Instance.Profile.Alliance;
				// Stays hidden until the alliance's project list has loaded; Setup below calls
				// SetVisible(true) again, so the final state is decided there.
				SetVisible(alliance != null && alliance.Projects.Loaded );
			}
            Setup (Config.Shared.GetAllianceProjectById(project.id));

			// Paired with the unsubscribe in OnDestroy under the same condition, so a destroyed
			// node does not keep receiving updates.
			Session.Instance.Profile.Alliance.Projects.ProjectsUpdated += Refresh;
			ShowTemporaryProjectAlert();
		}
		else
		{
			SetVisible(false);
		}

	}

	public bool isMain()
	{
		return projectTemplate != null && projectTemplate.mainProject;
	}

	private void OnDestroy()
	{
		if (Session.HasProfile && Session.Instance.Profile.Alliance != null)
		{
			// Removing a handler that was never added is harmless, so this is fine even when Start
			// returned early.
			Session.Instance.Profile.Alliance.Projects.ProjectsUpdated -= Refresh;
		}
		if (selectedModel != null)
		{
			//remove the little dialog whenever we destroy... mostly when the user clicks out of the map
			Destroy(selectedModel);
		}
	}

	private void Refresh()
	{
		// Unity's overloaded null check catches a component already destroyed when the update
		// event fires.
		if (this != null && gameObject != null)
			Setup(projectTemplate);
	}

	public void Setup( AllianceProjectTemplate project )
	{
		//handle if we've already set it up before, precaution.
		if (model != null)
		{
			// Destroying the previous model first keeps repeated Refresh calls from stacking
			// copies on the node.
			Destroy(model);
			model = null;
		}

		SetVisible(true);

		//kick it if we're fed a well.. FAILURE.
		if (project == null)
		{
			SetVisible(false);
			Logger.WarnCh("alliance", "Project is not valid");
			return;
		}
		// Models attach to modelParent when one is assigned, otherwise to the node's own
		// transform.
		var parentTransform = modelParent == null ? transform : modelParent;

		//force overlay zoom threshold to 0 for alliance projects
		if (overlayUi != null && projectTemplate.mainProject)
			(overlayUi as AllianceMapNodeOverlayUI).SetZoomThreshold(0.0f);

		// Defaults to finished, so a project without an upgrade path always uses its normal
		// prefab.
		float progress = 1.0f;
		if (project.upgradePath == null)
		{
			currentProject = projectTemplate;
		}
		else
		{
			var statusPair = GetProjectStatusPair();
			// No matching status pair means nothing can be drawn for this project, so the node is
			// hidden.
			if (statusPair == null)
			{
				SetVisible(false);
				return;
			}

			//show zeroProgress model if we're at level 0 or that's all we aren't done with it
			if ( (statusPair.Current == null || statusPair.Current.Template.level == 0) && 
			    (statusPair.Next != null && statusPair.Next.Progress == 0) )
			{
				// This branch returns before SetInteractivity, so colliders keep whatever state
				// they already had while only the zero-progress model is shown.
				SetupOverlay();
				
				// show the zero Progress model 
				if (projectTemplate.zeroProgressPrefab != null)
				{
					model = Instantiate(ResourceLoader.Instance.Load<GameObject>(projectTemplate.zeroProgressPrefab), parentTransform.position, parentTransform.rotation) as GameObject;
					model.transform.parent = parentTransform;
				}
				return;
			}
			// Next is null once the last level is done, so progress then comes from the current
			// status, typically 1.
			var nextProjectStatus = statusPair.Next ?? statusPair.Current;
			progress = nextProjectStatus.Progress;
			// Only a fractional progress counts as upgrading: 0.5 sets it true, while 0 or 1 leave
			// it false.
			isUpgrading = progress > 0 && progress < 1f;
		}

		if (currentProject != null)
		{
			// Example: with minLevel 2 and maxLevel 4, a level 5 project is hidden, and with both
			// at 0 every level is shown.
			if(
				(minLevel > 0 && currentProject.level < minLevel) ||
				(maxLevel > 0 && currentProject.level > maxLevel))
			{
		       SetVisible(false);
				return;
			}
		}

		// Below full progress the upgrading prefab is preferred, falling back to the normal prefab
		// when none is set; at 1.0 the normal prefab is used.
		var asset = progress < 1.0f ? (currentProject.upgradingPrefab ?? currentProject.prefab) : currentProject.prefab;
		if (asset != null)
		{
			// create the model
			model = Instantiate(ResourceLoader.Instance.Load<GameObject>(asset), parentTransform.position, parentTransform.rotation) as GameObject;
			// Re-parenting and zeroing the local pose keeps the model exactly on its anchor even
			// if the anchor moves later.
			model.transform.parent = parentTransform;
			model.transform.localPosition = Vector3.zero;
			model.transform.localRotation = Quaternion.identity;
		}
		
		SetupOverlay();
		SetInteractivity(true);
	}

	private bool IsHiddenTemporaryProject()
	{
		// Relic projects show only while the relicWars flag is on and the player's challenging
		// relic points at the same upgrade path.
		if (projectTemplate.relicProject)
		{
			if (!FeatureFlags.CheckFlag("relicWars", false)) return true;
			var relic = RelicUtils.GetChallengingRelic(Session.Instance.Profile);
			if (relic != null && relic.relicType.allianceProject != null && relic.relicType.allianceProject.upgradePath_id == projectTemplate.upgradePath_id)
			{
				return false;
			}
			return true;
		}
		// Temporary projects must exist in live config and be switched on, and must be Live unless
		// the profile is a debug one; alwaysShow skips the time window check.
		if (projectTemplate.temporary)
		{
			var tempProject = Config.LiveConfig.GetTemporaryAllianceProjectById(projectTemplate.upgradePath.id);
			if(tempProject == null) return true; // zero does not exist on server
			if (tempProject.liveStatus == LiveStatus.Off) return true;
			if (tempProject.liveStatus != LiveStatus.Live && !Session.Instance.Profile.IsDebug) return true;
			if (tempProject.alwaysShow) return false;
			// Server time in milliseconds, compared with an inclusive show window; for example a
			// time equal to showEndTime still shows the project.
			var time = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
			if (time < tempProject.showStartTime || time > tempProject.showEndTime)
			{
				return true;
			}
		}
		return false;
	}

	private void ShowTemporaryProjectAlert()
	{
		if (projectTemplate.temporary)
		{
			var tempProject = Config.LiveConfig.GetTemporaryAllianceProjectById(projectTemplate.upgradePath.id);
			if (tempProject == null) return; // zero does not exist on server
			var time = (ulong)BasicServerTime.Instance.GetCurrentTimeLongMs();
			// The alert window is half-open and separate from the show window: at exactly endTime
			// no alert is raised, though the project may still be visible.
			if (time >= tempProject.startTime && time < tempProject.endTime)
			{
				TempAllianceProjectAlert.ShowConditional(projectTemplate.temporaryAlertDialog, projectTemplate.upgradePath.id);
			}
		}
	}

	private void SetupOverlay()
	{
		// Only overlays that carry a PortraitPanelSymbol get a template.
		if ( overlayUi != null && overlayUi.GetComponent<PortraitPanelSymbol>() != null)
		{
			var statusPair = GetProjectStatusPair();
			if (statusPair == null)
				return;
			// Prefers the current level's template and falls back to the next one, so a level 0
			// project still shows its first level.
			var status = statusPair.Current ?? statusPair.Next;
			overlayUi.GetComponent<PortraitPanelSymbol>().SetTemplate(status.Template, true);
		}
	}

	public void SetupContextMenu(AllianceProjectContextMenu contextMenu)
	{
		contextMenu.Setup(GetProjectStatusPair());
	}

	private AllianceProjects.ProjectStatusPair  GetProjectStatusPair()
	{
		// Looks up the template afresh from the serialized id, rather than reading the cached
		// field.
		var projectTemplate = Config.Shared.GetAllianceProjectById(project.id);
		var projects = Session.Instance.Profile.Alliance.Projects;
		// The status for this upgrade path, created if missing, fixes currentProject before the
		// pair list is searched.
		AllianceProjectStatus onSelect = projects.FindOrCreateCurrentStatusByUpgradePath(projectTemplate.upgradePath.id);
		currentProject = onSelect.Template;
		var projectList = Session.Instance.Profile.Alliance.Projects.GetProjectStatusPairs();
		//find the projectPair that is selected
		var projectStatus = projectList.Find( (AllianceProjects.ProjectStatusPair a) => { 
							return (a.Current != null && a.Current.Template.id == currentProject.id) || 
			         			(a.Next != null && a.Next.Template.id == currentProject.id);
		});
		return projectStatus;
	}

	private void SetVisible( bool visible )
	{
		// Hiding the node also hides its overlay UI so the two never disagree.
		gameObject.SetActive(visible);
		if ( overlayUi != null )
		{
			overlayUi.gameObject.SetActive(visible);
		}
	}
	
	private void SetInteractivity( bool isClickable )
	{
		// Without includeInactive only colliders on active children are found.
		var colliders = GetComponentsInChildren<Collider>();
		
		foreach (var collider in colliders)
		{
			collider.enabled = isClickable;
		}
	}

	//used for non-in progress particle effect while clicked.
	public override void GainedFocus()
	{
		base.GainedFocus();

		//if we are not a child, and have no particle effect.. spawn one on our model.
		if (modelParent == null && selectedModel == null && Config.Shared.globals.projectSelectedPrefab != null)
		{
			selectedModel = Instantiate(ResourceLoader.Instance.Load<GameObject>(Config.Shared.globals.projectSelectedPrefab), model.transform.position, Quaternion.identity) as GameObject;

			if (selectedModel)
			{
				// Passing the previous sequence in lets the helper work with any bounce already
				// running.
				focusBounceSeq = TileViewUtils.DoBounceAnimation(selectedModel.transform, focusBounceSeq, 1.3f, 0.3f);
			}
		}
	}

	public override void LostFocus()
	{
		base.LostFocus();
		if (focusBounceSeq != null)
		{
			// Killing the tween before destroying its target stops it from animating a destroyed
			// transform.
			focusBounceSeq.Kill();
			focusBounceSeq = null;
		}
		if (selectedModel != null)
		{
			//remove the little dialog whenever we lose focus
			Destroy(selectedModel);
		}
	}

	//use this method when you want to have the node pop as you choose something new
	public void DoBounceAnimation()
	{
		// Bounces the whole node slightly less than the focus effect, 1.2 against 1.3, over the
		// same 0.3 duration.
		bounceSeq = TileViewUtils.DoBounceAnimation(transform, bounceSeq, 1.2f, 0.3f);
	}
}
