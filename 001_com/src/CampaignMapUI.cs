/*
 * Runs the HUD for the campaign map: it spawns the player HUD and shows a node info panel for the
 * current map selection. It also publishes a CampaignMapContext with the campaign, current level
 * and selected level to the session. Awake subscribes to selection changes before Start creates
 * the context, so the immediate call in Awake updates only the panel. Later selection changes also
 * rewrite selectedLevel and push the context again. OnDestroy removes the context, and LateUpdate
 * drains the non-battle queue each frame.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CampaignMapUI : BaseHudUi
{
    private CampaignMapContext mapcontext;
    [SerializeField] PlayerHud playerHudPrefab;
    [SerializeField] CampaignMapNodeUI nodeUiPrefab;
    CampaignMapNodeUI nodeUi;

    private void Awake()
    {
        var map = CampaignMap.Current;
        if (map)
        {
            map.SelectionChanged += HandleSelectionChanged;
            // Runs before Start has built mapcontext, so no context is pushed for this initial
            // selection.
            HandleSelectionChanged(map.Selection);
        }

        if (playerHudPrefab)
        {
            var playerHud = NGUITools.AddChild(gameObject, playerHudPrefab.gameObject).GetComponent<PlayerHud>();
            if (playerHud.ScreenAnchors != null)
            {
                // Adds the player HUD's anchors to this HUD's own anchor list.
                screenAnchors.AddRange(playerHud.ScreenAnchors);
            }
        }
    }
    
    private void Start()
    {
        CampaignMap map = CampaignMap.Current;
        if(map != null && map.Campaign != null)
        {
            // Found without creating, so group may be null; the campaignNodesOrdered check treats
            // a missing group like unordered nodes.
            var group = Session.Instance.Profile.Campaign.FindGroup(map.Campaign.GroupTemplate, false);
            PlayerCampaignNode node = null;
            if(group != null)
            {
                node = group.GetCurrentNode();
            }
            // For unordered campaigns, or when no group is found, the context reports "ended" as
            // the current level.
            if(group == null || !group.GroupTemplate.campaignNodesOrdered)
            {
                node = null; // dont use nodes in the context
            }
            
            mapcontext = new CampaignMapContext(Config.GameHandle.Root){ campaign_id = map.Campaign.GroupTemplate.id, currentLevel = (node != null ? node.NodeTemplate.id : "ended") };
            Session.Instance.Context.PushContext(mapcontext);
        }
    }

    protected void LateUpdate()
    {
        if (Session.Exists)
        {
            Session.Instance.Queues.PopNonBattleQueue();
        }
    }

    private void HandleSelectionChanged(BaseMapNodeView nodeView)
    {
        if (nodeView)
        {
            //show the node ui
            if (!nodeUi)
            {
                // Created on the first selection and reused afterwards; it is hidden rather than
                // destroyed when nothing is selected.
                nodeUi = MapView.CurrentMap.AddOverlayUiPrefab<CampaignMapNodeUI>(nodeUiPrefab);
            }
            nodeUi.gameObject.SetActive(true);
            nodeUi.SetView(nodeView);  
            
            if (mapcontext != null)
            {
                if (nodeView is CampaignMapNodeView)
                {
                    mapcontext.selectedLevel = (nodeView as CampaignMapNodeView).Node.NodeTemplate.id;
                    // Pushes the same context object again after changing selectedLevel.
                    Session.Instance.Context.PushContext(mapcontext);
                }
            }
        }
        else
        {
            //hide the node ui
            if (nodeUi)
            {
                nodeUi.gameObject.SetActive(false);
            }
            
            if (mapcontext != null)
            {
                mapcontext.selectedLevel = null;
                Session.Instance.Context.PushContext(mapcontext);
            }
        }   
    }
    
    private void OnDestroy()
    {
        if(mapcontext != null)
        {
            // Removes the context only when Start created one.
            Session.Instance.Context.RemoveContext(mapcontext);
        }
    }

	public void BackClicked()
	{
		Session.Instance.Scenes.GoToHomeOrLastAttack();
	}

	public void MapClicked()
	{
		Session.Instance.Scenes.GoToWorldMap(BattleType.BTUnknown);
	}
}
