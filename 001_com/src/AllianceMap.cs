/*
 * Runs the alliance map view. Awake registers the map as Current and, unless alliances are still
 * locked (preview), forwards the Clicked event of each BaseMapNodeView child present at that
 * moment to the NodeClicked action. A tap on empty map is reported as NodeClicked(null). Before
 * the view loads, OnBeforeMapViewLoaded waits for the player's alliance members and projects.
 * Update then keeps checking that the player still belongs to the same alliance and sends them
 * home otherwise. On arrival, the map either opens a project node named by the flight plan or
 * plays a camera and HUD intro.
 */
using System;
using System.Collections;

using UnityEngine;

public class AllianceMap : MapView
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; a later map's Awake overwrites it.
    /// </summary>
    public static AllianceMap Current { get; private set; }

    private Alliance alliance;

    public Action<BaseMapNodeView> NodeClicked;

    private bool isPreview = false;

    protected override void Awake()
    {
        Current = this;

        base.Awake();

        // In preview, nodes get no click handlers and Update skips the membership check.
        isPreview = !AllianceUtils.AreAlliancesUnlocked();

        if (isPreview)
        {
            return;
        }

        BaseMapNodeView[] nodes = GetComponentsInChildren<BaseMapNodeView>();
        foreach (BaseMapNodeView node in nodes)
        {
            node.Clicked += OnNodeClicked;
        }
    }

    protected override void Start()
    {
        base.Start();

        alliance = Session.Instance.MyAlliance;

        var kingdomMap = Config.UIConfig.kingdomMapPrefab ?? Config.SharedBaked.uiConfig.kingdomMapPrefab;

        if (kingdomMap != null)
        {
            GameObject mapPrefab = ResourceLoader.Instance.Load(kingdomMap) as GameObject;
            if (mapPrefab != null)
            {
                ResourceLoader.Instantiate(mapPrefab);
            }
        }

        // Invoke looks the method up by name, so the string must match StartAmbientKingdomSound;
        // the sound is stopped in OnDestroy.
        Invoke("StartAmbientKingdomSound", 1.0f);
    }

    public Alliance GetAlliance()
    {
        return alliance;
    }

    void StartAmbientKingdomSound()
    {
        Sound.PostEvent("amb_kingdom", gameObject);
    }

    void Update()
    {
        // Don't check for members in the preview map.
        if (!isPreview)
        {
            // Having no alliance, or a different one than at Start, sends the player home;
            // disabling the component stops Update from repeating the request.
            if (alliance == null || alliance != Session.Instance.MyAlliance)
            {
                Session.Instance.Scenes.GoToHomeWorld(null);
                enabled = false;
                return;
            }
        }

        if (alliance != null)
        {
            // Refreshes online status whenever it is not recent, with no callbacks.
            if (!alliance.Members.HasRecentOnlineStatus())
            {
                alliance.Members.LoadOnlineStatus(null, null);
            }
        }
    }

    private void OnNodeClicked(BaseMapNodeView node)
    {
        if (NodeClicked != null)
        {
            NodeClicked(node);
        }
    }

    public override void OnMouseUpAsButton()
    {
        if (!Camera.IsDraggingOrZooming)
        {
            // Counted as a background tap only when the camera is not dragging or zooming and the
            // touch is not over UI.
            if (!RootUI.IsTouchBlockedByUI(false) && NodeClicked != null)
            {
                NodeClicked(null);
            }
        }
        base.OnMouseUpAsButton();
    }

    public override IEnumerator OnBeforeMapViewLoaded()
    {
        if (UserProfile.Current.InAlliance)
        {
            var id = UserProfile.Current.Alliance;

            var members = id.Members;
            var projects = id.Projects;

            if (!members.Loaded || !projects.Loaded)
            {
                var failed = false;
                // Either failure callback sets the shared flag, which ends the wait loop below.
                Action failedAction = () => failed = true;
                members.Load(null, failedAction, -1);
                comms.GetAllianceProjectsCommand.Request(id, null, failedAction);

                // NOTE: we don't wait on this, since it's not critical.
                if (!id.Members.HasRecentOnlineStatus())
                {
                    id.Members.LoadOnlineStatus(null, null);
                }

                // Yields one frame at a time until both members and projects report Loaded or a
                // request fails.
                while ((!members.Loaded || !projects.Loaded) && !failed)
                {
                    yield return null;
                }

                if (failed)
                {
                    Session.Instance.Scenes.GoToHomeWorld(null);
                    // After requesting the home world, the coroutine waits 60 seconds before
                    // ending.
                    yield return new WaitForSeconds(60f);
                }
            }
        }
        yield break;
    }

    public void SelectProjectNode(string projectId)
    {
        var node = GetProjectNode(projectId);

        if ( node != null )
        {
            node.OnOverlayClicked();
        }
    }

    /// <summary>
    /// Linear search over child project nodes by upgrade path id; returns the first match or null.
    /// </summary>
    private AllianceMapProjectNodeView GetProjectNodeByUpgradePathId(string projectUpgradePathId) {
        AllianceMapProjectNodeView[] nodes = this.GetComponentsInChildren<AllianceMapProjectNodeView>();
        foreach (AllianceMapProjectNodeView node in nodes)
        {
            if (node.ProjectTemplate.upgradePath.id == projectUpgradePathId)
            {
                return node;
            }
        }
        return null;
    }

    private AllianceMapProjectNodeView GetProjectNode(string projectId)
    {
        AllianceMapProjectNodeView[] nodes = GetComponentsInChildren<AllianceMapProjectNodeView>();
        foreach (AllianceMapProjectNodeView node in nodes)
        {
            if (node.ProjectTemplate.id == projectId)
            {
                return node;
            }
        }
        return null;
    }

    public override IEnumerator OnViewArrival(SceneFlightPlan flightPlan)
    {
        AllianceMapProjectNodeView nodeToClick = null;
        // A flight plan naming an upgrade path selects the matching project node, whose overlay is
        // clicked twice, one second apart.
        if (!string.IsNullOrEmpty(flightPlan.To.ProjectUpgradePathId))
        {
            nodeToClick = GetProjectNodeByUpgradePathId(flightPlan.To.ProjectUpgradePathId);
        }
        if (nodeToClick != null)
        {
            Debug.Log("WANT TO NOW CLICK ON " + flightPlan.To.ProjectUpgradePathId);
            nodeToClick.OnOverlayClicked();
            yield return new WaitForSeconds(1.0f);
            nodeToClick.OnOverlayClicked();
        }
        else
        {
            // Without a target node, the overlay UI is disabled for the 1.5 second camera
            // animation, and the HUD is hidden and then shown again.
            Camera.AnimateFromFOVPercent(1f, 1.5f);
            OverlayUi.enabled = false;
            if (HudUi)
            {
                HudUi.SetVisible(false, false);
                HudUi.SetVisible(true, true);
            }
            yield return new WaitForSeconds(1.5f);
            OverlayUi.enabled = true;
        }
    }

    protected override void OnDestroy()
    {
        Sound.PostStopEvent("amb_kingdom", gameObject);
        base.OnDestroy();
        // Cleared after the base teardown so Current no longer points at a destroyed map.
        Current = null;
    }
}
