/*
 * Battle sessions remove the side bar before the battle view loads and hand the rest of loading to
 * the base session's battle tasks. The campaign variant uses its own battle initialisation
 * instead. It switches to the battle HUD when the campaign simulates the battle. At session end it
 * returns to the campaign map through the scene manager when a player node is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleWorldSession : WorldSession
{
    public override IEnumerator OnBeforeWorldViewLoaded()
    {
        SideBar.Remove();
        return BeforeBattleViewLoadedTask();
    }

    public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
    {
        return AfterBattleViewLoadedTask(worldView);
    }
}

public class CampaignWorldSession : BattleWorldSession
{
    /// <summary>
    /// The cast throws if the world's setup is any other type.
    /// </summary>
    public CampaignWorldSetup TypedSetup { get { return (CampaignWorldSetup)World.Setup; } }

    public override IEnumerator OnBeforeWorldViewLoaded()
    {
        SideBar.Remove();
        yield break;
    }

    public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
    {
        yield return worldView.InitBattle();

        if (TypedSetup.Campaign.simulateBattle)
        {
            worldView.World.DisplayBridge.SetHud(com.torvinex.wolf.config.HudType.Battle, true, false);
        }
    }

    // return to planets
    public override void OnEndOfSession()
    {
        if (TypedSetup.PlayerNode != null)
        {
            // The map change is passed as a callback together with the battle director, so it does
            // not run immediately.
            Session.Instance.Scenes.WaitForSaveTransitionAnd(World.FindComponent<BattleDirector>(), () =>
            {
                Session.Instance.Scenes.GoToCampaignMap(TypedSetup.PlayerNode.Group.GroupTemplate);
            });
        }
        else
        {
            base.OnEndOfSession();
        }
    }
}
