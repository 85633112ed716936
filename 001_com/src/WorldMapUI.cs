/*
 * Drives the world map HUD. On start it pushes a world-map context onto the session's context
 * stack, removes it again on destroy, and pops the session's non-battle queue in every LateUpdate.
 * Its buttons lead back to the village, to PvP matchmaking, to rankings and points events, and to
 * alliance screens. Alliance actions run after a short coroutine delay.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class WorldMapUI : BaseHudUi
{
    [SerializeField] private ButtonSymbol backToVillageButton = null;
    [SerializeField] private PlayerHud playerHudPrefab = null;
    public RoosterSymbol KingdomRooster;

    private com.torvinex.wolf.config.WorldMapContext mapcontext;

    void Awake()
    {
        backToVillageButton.OnClick += HandleBackToVillage;
        if(playerHudPrefab)
        {
            // A player HUD is created as a child, and its screen anchors are appended to this
            // HUD's anchor list.
            PlayerHud playerhud = NGUITools.AddChild(gameObject, playerHudPrefab.gameObject).GetComponent<PlayerHud>();
            screenAnchors.AddRange(playerhud.ScreenAnchors);
        }
    }

    void Start()
    {
        mapcontext = new com.torvinex.wolf.config.WorldMapContext(Config.GameHandle.Root);
        // Paired with ClearContext in OnDestroy; the reference is kept so that exactly this
        // context is removed.
        Session.Instance.Context.PushContext(mapcontext);
        SetUpRoosters();
    }

    protected void LateUpdate()
    {
        if(Session.Exists)
        {
            // Runs once per frame while a session exists.
            Session.Instance.Queues.PopNonBattleQueue();
        }
    }

    public override void Close()
    {
        Session.Instance.Scenes.GoToHomeOrLastAttack();
    }


    public void OpenPVP()
    {
        comms.FindPlayerToAttackPvPCommand.StartCoroutine();
    }

    private IEnumerator DelayButton(Action callback)
    {
        // WaitForSeconds uses scaled game time, so the callback runs after 0.2 seconds of game
        // time.
        yield return new WaitForSeconds(0.2f);
        callback();
    }

    public void OpenAlliance()
    {
        // check if the user is in an alliance or if the alliances are inactive
        bool allianceInactive = !AllianceUtils.AreAlliancesUnlocked();
        // Alliance members, and users for whom alliances are still locked, go to the alliance map.
        // A pending membership request opens the waiting dialog, and everyone else gets the join
        // dialog.
        if (Session.Instance.Profile.InAlliance || allianceInactive)
        {
            StartCoroutine(DelayButton(() => Session.Instance.Scenes.GoToAllianceMap()));
        }
        else if (Session.Instance.Profile.MembershipRequest != null && Session.Instance.Profile.MembershipRequest.status == com.torvinex.wolf.model.AllianceMembershipRequestTO.AllianceMembershipStatus.Requested)
        {
            StartCoroutine(DelayButton(() => WaitingJoinAllianceDialog.Show()));
        }
        else
        {
            StartCoroutine(DelayButton(() => JoinAllianceDialog.Show()));
        }
    }

    public void Rankings()
    {
        HonorLeaderboard.ShowDefaultToRunning();
    }

    public void PointsEvent()
    {
        PointsEventDialog.Show();
    }

    private void ClearContext()
    {
        // Nulling the field makes a second call do nothing, and the Session check avoids touching
        // a session that no longer exists.
        if(mapcontext!=null && Session.Exists)
        {
            Session.Instance.Context.RemoveContext(mapcontext);
            mapcontext = null;
        }
    }

    void OnDestroy()
    {
        ClearContext();
    }

    private void HandleBackToVillage(ButtonSymbol obj)
    {
        Close();
    }

    private void RefreshRoosters()
    {
        RefreshRooster(KingdomRooster);
    }

    private void RefreshRooster(RoosterSymbol rooster)
    {
        if(rooster!=null)
        {
            rooster.Refresh();
        }
    }

    private void SetUpRoosters()
    {
        // Gives the kingdom rooster the delegate it evaluates to decide its state.
        SetUpRooster(KingdomRooster, IsKingdomLeagueActiveAndUnseen);
    }

    private void SetUpRooster(RoosterSymbol rooster, RoosterDelegate formula)
    {
        if(rooster!=null)
        {
            rooster.SetRoosterFormula(formula);
        }
    }

    private int IsKingdomLeagueActiveAndUnseen()
    {
       return 0;
    }
}
