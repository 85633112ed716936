/*
 * Draws an edge-of-screen marker for a world-map node overlay that has left the view. Setup styles
 * the marker by node type. Each frame, Update measures how far the target's UI bounds lie beyond
 * the screen, fades the marker in or out with hysteresis, pins it to the view edge along the
 * direction of the target and rotates it to point there. Markers sharing a parent avoid each
 * other, because each one pulls inward while it overlaps a marker created before it.
 * ShouldSpawnIndicator decides per node type whether a marker is wanted at all.
 */
using System;
using System.Linq;
using UnityEngine;

public class OffScreenIndicator : MonoBehaviour
{
	[SerializeField]
	private UIWidget contentNode;

	[SerializeField]
	private Transform rotationNode;

	[SerializeField]
	private UISprite background;

	[SerializeField]
	private UISprite battleIcon;

	[SerializeField]
	private GameObject tournamentIcon;

	[SerializeField]
	private UILabel tournamentLabel;

	[SerializeField]
	private GameObject dailyCampaignIcon;

	[SerializeField]
	private UISprite[] dailyCampaignProgressIcons;

	[SerializeField]
	private GameObject campaignNode;

	[SerializeField]
	private GameObject guardianModeIcon;

	[SerializeField]
	private GameObject pointsEventNode;

	private WorldMapNodeOverlayUI targetOverlayUI;

	private bool shouldShow;

	/// <summary>
	/// Counts markers created so far; each marker takes the next value as its index, which orders
	/// collision priority.
	/// </summary>
	private static int s_GlobalIndex;

	private int index;

	[SerializeField]
	private float radius = 20f;

	/// <summary>
	/// Fraction of the edge distance that the marker aims for, kept between 0.25 and 1; extension
	/// eases toward it each frame.
	/// </summary>
	private float targetExtension = 1f;

	private float extension = 1f;

	private void Awake()
	{
		// Starts hidden and fully transparent so the first visible frame fades in.
		contentNode.gameObject.SetActive(value: false);
		contentNode.alpha = 0f;
		index = s_GlobalIndex++;
		if (contentNode.GetComponent<Collider>() != null)
		{
			contentNode.gameObject.AddMissingComponent<SAUITouchHitPassThough>();
		}
	}

	public void Setup(WorldMapNodeOverlayUI target)
	{
		targetOverlayUI = target;
		// Every icon is hidden first, so only the branch for the node type turns one back on; node
		// views of other classes keep all icons hidden.
		GameObjectUtils.SetAllActive(active: false, battleIcon.gameObject, tournamentIcon, dailyCampaignIcon, guardianModeIcon);
		BaseMapNodeView nodeView = targetOverlayUI.GetNodeView();
		if (nodeView is WorldMapNodeView)
		{
			WorldMapNodeView worldMapNodeView = (WorldMapNodeView)nodeView;
			switch (worldMapNodeView.Type)
			{
			case WorldMapNodeView.EType.DailyCampaign:
				SetupDailyCampaign(worldMapNodeView.dailyCampaignDayIndex);
				break;
			case WorldMapNodeView.EType.Tournament:
				SetupTournament();
				break;
			case WorldMapNodeView.EType.Campaign:
				background.color = UnityStringUtils.GetColorFromHexString(worldMapNodeView.CampaignGroup.overlayColour);
				campaignNode.gameObject.SetActive(value: true);
				battleIcon.gameObject.SetActive(value: false);
				break;
			case WorldMapNodeView.EType.Kingdom:
				background.color = new Color(0.043137256f, 0.2f, 0.45882353f);
				battleIcon.gameObject.SetActive(value: true);
				battleIcon.spriteName = "Icon_KingdomSmall";
				break;
			case WorldMapNodeView.EType.War:
			case WorldMapNodeView.EType.RelicWar:
				background.color = new Color(0.6039216f, 0.09411765f, 0.09411765f);
				battleIcon.gameObject.SetActive(value: true);
				break;
			case WorldMapNodeView.EType.PVP:
				background.color = new Color(0f, 0.11764706f, 0.14117648f);
				GameObjectUtils.SetActiveIfExists(battleIcon, active: true);
				break;
			case WorldMapNodeView.EType.GuardianMode:
				background.color = new Color(1f, 0.6862745f, 0.023529412f);
				GameObjectUtils.SetActiveIfExists(guardianModeIcon, active: true);
				break;
			case WorldMapNodeView.EType.PointsEvent:
				background.color = new Color(1f, 0.6862745f, 0.023529412f);
				GameObjectUtils.SetActiveIfExists(pointsEventNode, active: true);
				GameObjectUtils.SetActiveIfExists(battleIcon, active: false);
				break;
			case WorldMapNodeView.EType.AstralisTemple:
				// With the temple disabled the battle icon stays hidden; without temple config it
				// shows with the current sprite and background.
				if (Config.Shared.globals.astralisTempleEnabled)
				{
					if (Config.Shared.uiConfig.templeOfAstralisConfig != null)
					{
						background.color = UnityStringUtils.GetColorFromHexString(Config.Shared.uiConfig.templeOfAstralisConfig.offscreenIndicatorColour);
						battleIcon.spriteName = Config.Shared.uiConfig.templeOfAstralisConfig.offscreenIndicatorSpriteName;
					}
					battleIcon.gameObject.SetActive(value: true);
				}
				break;
			default:
				// Unlisted node types only show the battle icon, on the current background.
				battleIcon.gameObject.SetActive(value: true);
				break;
			}
		}
	}

	private void Update()
	{
		// The marker removes itself once its target overlay is gone.
		if (targetOverlayUI == null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		if (UICamera.mainCamera == null)
		{
			return;
		}
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(UICamera.mainCamera.transform, targetOverlayUI.transform);
		float offScreenParam = GetOffScreenParam(bounds);
		// Hysteresis: a hidden marker appears at 0.95, but a shown one hides only below 0.9, so a
		// target hovering near the edge does not flicker.
		float showThreshold = (shouldShow ? 0.9f : 0.95f);
		shouldShow = offScreenParam >= showThreshold;
		if (shouldShow)
		{
			// Reappearing after a full fade starts at the edge rather than at a stale pulled-in
			// position.
			if (!contentNode.gameObject.activeSelf)
			{
				extension = 1f;
				targetExtension = 1f;
			}
			contentNode.gameObject.SetActive(value: true);
			// Fades in at 4 per second, reaching full alpha in a quarter second.
			contentNode.alpha = Mathf.Min(contentNode.alpha + Time.deltaTime * 4f, 1f);
			UIPanel panel = contentNode.panel;
			if (panel != null)
			{
				UIRoot root = contentNode.root;
				Vector2 viewSize = panel.GetViewSize();
				if (UISafeRegion.Enabled)
				{
					// Safe-area insets shrink the usable view so the marker stays inside them.
					viewSize.x -= Mathf.Abs(UISafeRegion.LeftOffset) + Mathf.Abs(UISafeRegion.RightOffset);
					viewSize.y -= Mathf.Abs(UISafeRegion.TopOffset) + Mathf.Abs(UISafeRegion.BottomOffset);
				}
				// The radius is taken off before halving so the marker's body stays within the
				// view.
				Vector2 halfView = (viewSize * root.pixelSizeAdjustment - new Vector2(radius, radius)) * 0.5f;
				Vector2 targetCentre = (Vector2)bounds.center;
				// Scales the target's direction until it meets the nearer edge, with y allowed
				// only 80% of the half height. Example: half view (400, 300) and target centre
				// (1000, 200) give min(0.4, 1.2) = 0.4, which places the marker at (400, 80)
				// before the offset below.
				float edgeScale = Mathf.Min(halfView.x / Mathf.Abs(targetCentre.x), halfView.y * 0.8f / Mathf.Abs(targetCentre.y));
				Vector3 arrowPosition = targetCentre * edgeScale * targetExtension;
				// Lowers the marker by a fifth of the half height, so (400, 80) becomes (400, 20).
				// Every position computed here gets the same shift, so collision checks match the
				// final placement.
				arrowPosition.y -= halfView.y * 0.19999999f;
				if (CheckCollision(arrowPosition))
				{
					// While overlapping, the marker pulls in by 0.05 per frame, never below a
					// quarter of the edge distance.
					targetExtension = Mathf.Max(targetExtension - 0.05f, 0.25f);
				}
				else if (targetExtension < 1f)
				{
					// Moves back out by one step only if that step would be clear, so the marker
					// does not bounce in and out of contact.
					float nextExtension = Mathf.Min(targetExtension + 0.05f, 1f);
					Vector3 nextPosition = targetCentre * edgeScale * nextExtension;
					nextPosition.y -= halfView.y * 0.19999999f;
					if (!CheckCollision(nextPosition))
					{
						targetExtension = nextExtension;
					}
				}
				// Frame-rate independent smoothing: at 60 fps each frame closes about 6.5% of the
				// remaining gap.
				extension = Mathf.Lerp(extension, targetExtension, 1f - Mathf.Exp(-4f * Time.deltaTime));
				arrowPosition = targetCentre * edgeScale * extension;
				arrowPosition.y -= halfView.y * 0.19999999f;
				base.transform.localPosition = arrowPosition;
				if (rotationNode != null)
				{
					// Atan2(x, -y) is 0 for a target straight below and 90 degrees for one
					// straight right; 57.29578 converts radians to degrees.
					rotationNode.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.Atan2(targetCentre.x, 0f - targetCentre.y) * 57.29578f);
				}
			}
		}
		else if (contentNode.gameObject.activeSelf)
		{
			// Fades out at 6 per second and deactivates only at zero alpha, resetting the
			// extension for the next appearance.
			contentNode.alpha = Mathf.Max(contentNode.alpha - Time.deltaTime * 6f, 0f);
			if (contentNode.alpha <= 0f)
			{
				contentNode.gameObject.SetActive(value: false);
				extension = 1f;
				targetExtension = 1f;
			}
		}
	}

	/// <summary>
	/// Returns how far the bounds lie past the screen edge, in units of half the screen, using
	/// bounds relative to the centred UI camera. Each axis divides the near edge by the half size
	/// and the larger side and axis wins, so 1 means the bounds have just left the screen. Example:
	/// a half width of 500 and a left edge at x = 480 give 0.96, enough to show the marker.
	/// </summary>
	private float GetOffScreenParam(Bounds targetBounds)
	{
		UIRoot root = contentNode.root;
		Vector2 halfScreen = new Vector2(Screen.width, Screen.height) * 0.5f * root.pixelSizeAdjustment;
		Vector2 beyondMax = new Vector2(targetBounds.max.x / (0f - halfScreen.x), targetBounds.max.y / (0f - halfScreen.y));
		Vector2 beyondMin = new Vector2(targetBounds.min.x / halfScreen.x, targetBounds.min.y / halfScreen.y);
		Vector2 beyond = Vector2.Max(beyondMin, beyondMax);
		return Mathf.Max(beyond.x, beyond.y);
	}

	private void SetupDailyCampaign(int dayIndex)
	{
		dailyCampaignIcon.SetActive(value: true);
		int progressForDayIndex = DailyCampaignUtils.GetProgressForDayIndex(dayIndex);
		for (int i = 0; i < dailyCampaignProgressIcons.Length; i++)
		{
			// Icons below the day's progress turn yellow; with progress 2 and three icons they
			// read yellow, yellow, white.
			dailyCampaignProgressIcons[i].color = ((i >= progressForDayIndex) ? Color.white : UIUtils.YellowColor);
		}
		if (background != null)
		{
			com.torvinex.wolf.config.DailyCampaign dailyCampaignForDayIndex = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
			Color colorFromHexString = UnityStringUtils.GetColorFromHexString(dailyCampaignForDayIndex.overlayColour);
			background.color = colorFromHexString;
		}
	}

	private void SetupTournament()
	{
		tournamentIcon.gameObject.SetActive(value: true);
		string text = string.Empty;
		PersonalTournamentStage personalTournament = Session.Instance.Contests.PersonalTournament;
		com.torvinex.wolf.model.PTProgressItemTO pTProgressItemTO = personalTournament.FindPlayerProgress(Session.Instance.Profile.Clide);
		if (pTProgressItemTO != null)
		{
			// The position is the player's index in the progress list plus one; the label stays
			// empty when the player has no entry.
			text = StringUtils.AddOrdinalLoc(personalTournament.Progresses.IndexOf(pTProgressItemTO) + 1);
		}
		PopulateUtil.Populate(tournamentLabel, text);
		background.color = new Color(0.21960784f, 0.07058824f, 0.3372549f);
	}

	public void HighlightNode()
	{
		BaseMapNodeView nodeView = targetOverlayUI.GetNodeView();
		Vector3 position = nodeView.transform.position;
		// Pans the world map camera to the node's world x and z coordinates.
		WorldMap.Current.Camera.SoftPanToPosition(position.x, position.z);
	}

	private bool CheckCollision(Vector3 localPos)
	{
		// Scans only markers under the same parent, comparing local positions.
		OffScreenIndicator[] indicators = base.transform.parent.GetComponentsInChildren<OffScreenIndicator>();
		foreach (OffScreenIndicator offScreenIndicator in indicators)
		{
			// Only shown markers with an index no greater than this one count, so the newer of two
			// overlapping markers is the one that moves.
			if (!(offScreenIndicator == this) && offScreenIndicator.shouldShow && offScreenIndicator.index <= index)
			{
				// Overlap means centres closer than half the radius, 10 units with the default
				// radius of 20; distances are compared squared.
				float minDistance = radius * 0.5f;
				if ((localPos - offScreenIndicator.transform.localPosition).sqrMagnitude < minDistance * minDistance)
				{
					return true;
				}
			}
		}
		return false;
	}

	public static bool ShouldSpawnIndicator(BaseMapNodeView nodeView)
	{
		// Node views that are not world map nodes never get a marker.
		if (nodeView is WorldMapNodeView)
		{
			WorldMapNodeView worldMapNodeView = (WorldMapNodeView)nodeView;
			switch (worldMapNodeView.Type)
			{
			case WorldMapNodeView.EType.DailyCampaign:
			{
				int progressForDayIndex = DailyCampaignUtils.GetProgressForDayIndex(worldMapNodeView.dailyCampaignDayIndex);
				int completeCount = DailyCampaignUtils.GetCompleteCount();
				// A daily campaign day gets a marker only while its progress is below the complete
				// count.
				if (progressForDayIndex < completeCount)
				{
					return true;
				}
				break;
			}
			case WorldMapNodeView.EType.Tournament:
			{
				PersonalTournamentStage personalTournament = Session.Instance.Contests.PersonalTournament;
				// Tournaments get a marker in every stage except the post-tournament stage.
				if (!(personalTournament is PersonalTournamentPost))
				{
					return true;
				}
				break;
			}
			case WorldMapNodeView.EType.Campaign:
				if (Requirements.Eval(worldMapNodeView.CampaignGroup.requirements))
				{
					PlayerCampaignGroup playerCampaignGroup = Session.Instance.Profile.Campaign.FindGroup(worldMapNodeView.CampaignGroup.id);
					// A campaign group whose requirements pass gets a marker while the player has
					// no record for it or has completed fewer nodes than the group holds.
					if (playerCampaignGroup == null || playerCampaignGroup.GetCompletedCount() < worldMapNodeView.CampaignGroup.campaignNodes.Length)
					{
						return true;
					}
				}
				break;
			case WorldMapNodeView.EType.AstralisTemple:
				if (Config.Shared.globals.astralisTempleEnabled && Config.Shared.uiConfig.templeOfAstralisConfig != null && Config.Shared.uiConfig.templeOfAstralisConfig.shouldSpawnOffscreenNode)
				{
					return true;
				}
				break;
			case WorldMapNodeView.EType.PVP:
			case WorldMapNodeView.EType.Kingdom:
			case WorldMapNodeView.EType.War:
			case WorldMapNodeView.EType.RelicWar:
			case WorldMapNodeView.EType.PointsEvent:
				return true;
			case WorldMapNodeView.EType.GuardianMode:
				// Guardian mode gets a marker when the player is enrolled or when at most 10 honor
				// is still needed to start.
				if (UserProfile.Current.GuardianMode.IsEnrolled || UserProfile.Current.GuardianMode.GetHonorRequiredToStart() <= 10)
				{
					return true;
				}
				break;
			}
		}
		return false;
	}
}
