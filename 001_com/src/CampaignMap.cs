/*
 * Builds the campaign map scene for the campaign group named in the static CampaignToLoad, which
 * must be set before the scene's Awake runs. Awake registers the instance as Current and finds or
 * creates the player's group. Start then lays out one node view per campaign node and pans to and
 * selects the first playable one. It also starts the map ambience, which OnDestroy stops.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CampaignMap : MapView
{
	public static CampaignGroup CampaignToLoad = null;
	public static CampaignMap Current;
	
	public PlayerCampaignGroup Campaign { get; private set; }

	[SerializeField] private bool SmoothCampaignNodePath = true;

	protected override void Awake()
	{
		Current = this;
		base.Awake();

		// The true argument lets FindGroup create the group; if Campaign still ends up null, Start
		// skips the whole layout.
		Campaign = Session.Instance.Profile.Campaign.FindGroup (CampaignToLoad, true);
	}

	protected override Object GetHUDPrefab ()
	{
		// Inspector prefab first, then the configured global, else null.
		if(MapUIPrefab != null) return MapUIPrefab;
		if(Config.Shared.globals.campaignMapUI != null) return ResourceLoader.Instance.Load(Config.Shared.globals.campaignMapUI);
		return null;
	}

	protected override BaseMapNodeView GetDefaultNodePrefab<T> ()
	{
		if(defaultNodePrefab != null) return defaultNodePrefab;
		if(Config.Shared.globals.defaultCampaignMapNode != null)
		{
			var resource = ResourceLoader.Instance.Load(Config.Shared.globals.defaultCampaignMapNode);
			var prefab = resource as GameObject;
			// A loaded asset that is not a GameObject, or has no T component, gives null.
			if(prefab != null) return prefab.GetComponent<T>();
		}
		return null;
	}

	protected override void Start()
	{
		base.Start();
		
		if(Campaign == null) return;
		
		PopulateNodes();
		Analytics.TrackEvent("app.view", "app_funnel_page", "pve_map_shown");
		Sound.PostEvent("amb_map", gameObject);
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		Sound.PostStopEvent("amb_map", gameObject);
	}

	void PopulateNodes()
	{
		var nodes = Campaign.Nodes;
		var positions = GetSpawnPositions(nodes.Count, SmoothCampaignNodePath);
		BaseMapNodeView maxNodeView = null;

		// If fewer spawn positions than nodes come back, the extra nodes get no view.
		for(var i = 0; i < Mathf.Min(positions.Count, nodes.Count); i++)
		{
			var node = nodes[i];
			// Template coordinates replace the spawn position when either is non-zero, so a node
			// cannot be pinned to exactly (0, 0).
			var position = positions[i];
			
			//override the position if one is defined in the node
			if(node.NodeTemplate.mapPositionX != 0 || node.NodeTemplate.mapPositionY != 0)
			{
				position.x = node.NodeTemplate.mapPositionX;
				position.y = node.NodeTemplate.mapPositionY;
			}

			var view = CreateNodeView<CampaignMapNodeView>(position);
			view.name = (i + 1).ToString();
			view.SetNode(node);

			// Only the first playable node in campaign order is kept for panning and selection.
			if(maxNodeView == null && node.CanPlay())
			{
				maxNodeView = view;
			}
		}

		if(maxNodeView)
		{
			var position = maxNodeView.transform.position;
			Camera.PanToPosition(position.x, position.z);
			SetSelection(maxNodeView);
		}
	}
}
