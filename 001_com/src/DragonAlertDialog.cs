/*
 * Tells the player that a temporary companion was received or has expired. Recieved and Expired
 * show the matching title label and copy its text into the dialog title, then fill in the
 * companion's name, description, level, portrait and countdown from its troop template. Each of
 * these fields is skipped when it isn't assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Linq;
using model.player;

public class DragonAlertDialog : BaseDialog {
    
    [SerializeField]
    private UILabel RecievedTitle;
    [SerializeField]
    private UILabel ExpiredTitle;
    [SerializeField]
    private UILabel Name;
    /// <summary>
    /// Declared with new because it hides a member named Level inherited from BaseDialog.
    /// </summary>
    [SerializeField]
    private new UILabel Level;
    [SerializeField]
    private UILabel Description;
    [SerializeField]
    private GriffinCountdownLabel Countdown;
    [SerializeField]
    private UIScalingSprite Portrait;
    
    // Griffin Was Recieved 
    public void Recieved(TemporaryGriffinTO griffin) {
        GameObjectUtils.SetActiveIfExists(RecievedTitle, true);
        GameObjectUtils.SetActiveIfExists(ExpiredTitle, false);
        if ( RecievedTitle != null ) {
            Dialog.Title = RecievedTitle.text;   
        }   
        SetGriffinInfo(griffin);
    } 
    
    // Griffin Expired
    public void Expired(TemporaryGriffinTO griffin) {
        GameObjectUtils.SetActiveIfExists(RecievedTitle, false);
        GameObjectUtils.SetActiveIfExists(ExpiredTitle, true);
        if ( ExpiredTitle != null ) {
            Dialog.Title = ExpiredTitle.text;    
        }
        SetGriffinInfo(griffin);
    }
   
    
    /// <summary>
    /// Returns early for a null companion or an unknown troop id, which leaves the fields
    /// unchanged.
    /// </summary>
    private void SetGriffinInfo(TemporaryGriffinTO griffin) {
        if ( griffin == null ) {
            return;
        }
        var griffinTemp = Config.Shared.GetTroopById(griffin.griffinId);
        
        if ( griffinTemp == null ) {
            return;
        }
        if ( Name != null ) {
            Name.text = Lang.Tran(griffinTemp.name);
        }
        
        if ( Description != null ) {
            Description.text = Lang.Tran(griffinTemp.description);   
        }
        
        if ( Level != null ) {
            // Shows the level of the titan paired with this companion among the player's available
            // titans. The level is clamped to at least 1, so a level of 0 displays as 1.
            TitanTemplate t = PlayerTimeLimitedGriffins.GetCompanion(griffin.griffinId, Session.Instance.Profile.Titans.FindTitansAvailable());
            var level = Mathf.Max(Session.Instance.Profile.Titans.GetTitanLevel(t), 1);
            Level.text = Lang.Tran("titan-level-short", new Dictionary<string, string>() { { "level", level.ToString()}});
        }
        
        if ( Portrait != null ) {
            ResourceLoader.Instance.LoadInto(Portrait, griffinTemp.portrait);
        }
        
        if ( Countdown != null ) {
            Countdown.Setup(griffin);   
        }
    }
    

}
