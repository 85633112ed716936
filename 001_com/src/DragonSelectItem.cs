/*
 * One selectable companion in the selection list. It shows the portrait, countdown and event
 * bonus, and on selection saves the troop as the battle setup's companion.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using model.player;
using System;

public class DragonSelectItem : UnityEngine.MonoBehaviour {
    
    [UnityEngine.SerializeField]
    private PortraitPanelSymbol portrait;
    [UnityEngine.SerializeField]
    private GriffinCountdownLabel countdown;
    [UnityEngine.SerializeField]
    private DragonEventBonusPoints bonusPoints;
    
    private TroopTemplate troopTemplate;
    private TitanTemplate titanTemplate;
    
    public Action<TitanTemplate, TroopTemplate> OnDragonSelectedEvent;
   
    public void SetDragon(TroopTemplate troop, TitanTemplate companion, int level) {
        troopTemplate = troop;
        titanTemplate = companion;
        if (portrait != null) {
            portrait.SetTemplate(troop, companion, level);
        }
        countdown.Setup(troop);
        if (bonusPoints != null ) {
            bonusPoints.Setup(troop);
        }
    }
    
    /// <summary>
    /// Does nothing without a battle roost. Otherwise it saves the troop id into the battle setup
    /// (null when no troop is set), sends the building change and tells an active attacker state
    /// that the squad changed. Only then does it raise OnDragonSelectedEvent, which closes the
    /// browser.
    /// </summary>
    public void OnDragonSelected() { 
        var building = Session.Instance.Profile.EntitiesOwner.TitanBattleRoost;
        if (building == null) {
            return;
        }
        var profile = Session.Instance.Profile;
        var setup = profile.Troops.BattleSetup;
        setup.dragonId = troopTemplate == null ? null : troopTemplate.id;
        
        comms.ChangeBuildingCommand.ChangeTroop(building.Building, troopTemplate);
        profile.Troops.SaveBattleSetup(setup);
        
        if (TileWorld.Primary.AttackerState != null ) {
            TileWorld.Primary.AttackerState.SetupSquadChanged();
        }
        
        if (OnDragonSelectedEvent != null) {
            OnDragonSelectedEvent(titanTemplate, troopTemplate);
        }
        
        Analytics.TrackEvent("app.view", "app_funnel_page", "battle_select_dragon");
    }

    // Dialog Button
    public void OnDragonInfoSelected() { 
        // Fires a UI event with the troop and its titan so the info dialog can be shown. Nothing
        // happens without a session.
        if ( Session.HasInstance ) {
            Session.Instance.UiEvents.Fire(new OnShowBeastInfoDialog(troopTemplate, titanTemplate));
        }
    }
}
