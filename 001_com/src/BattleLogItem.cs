/*
 * Fills one battle log row with the time since the battle, a localised result label, the
 * attacker's name, the result switch and tint colours, and a castle icon.
 */
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleLogItem : MonoBehaviour
{
    public UISprite StatusIcon;
    
    public UILabel StatusName;

    public UILabel AttackTime;

    public UILabel AttackerName;
    
    public Color VictoryColour;
    
    public Color DefeatColour;

    public UIWidget[] RecolouredWidgets;

    public BooleanSwitcher VictorySwitch;
    
    public void Populate(BattleResultTO battleResult, bool attackLog)
    {
        // Elapsed time is server now minus the battle's timestamp, shown as a short span inside
        // the "[Time] ago" text.
        var battleTime = Wolf.BasicServerTime.Instance.GetCurrentTime() - DateUtils.UnixTimeStampToDateTime(battleResult.timestamp);
        

        PopulateUtil.Populate(AttackTime, Lang.Tran("battle-log-time-ago", new System.Collections.Generic.Dictionary<string, string>{{"Time",DateUtils.CreateShortTimeSpanString(battleTime)}}, "[Time] ago") );

        
        // XOR is true when exactly one holds: an attack log the attacker won, or a defence log the
        // attacker lost, gives false and so shows VICTORY; the other two cases give true and show
        // DEFEAT.
        bool victory = attackLog ^ battleResult.attackerWon;
        
        PopulateUtil.Populate(StatusName, victory ? Lang.Tran("battle-log-defeat", "DEFEAT") : Lang.Tran("battle-log-victory", "VICTORY!"));
        PopulateUtil.Populate(AttackerName, battleResult.attackerName);
        if (VictorySwitch)
        {
            VictorySwitch.SetSwitch(!victory);
        }
        
        
        foreach (var widget in RecolouredWidgets)
        {
            widget.color = victory ? DefeatColour : VictoryColour;
        }
        
        // The icon follows only whether the attacker won, whichever log is shown.
        if (StatusIcon)
        {    
            StatusIcon.spriteName = battleResult.attackerWon
                ? "PVP_Castle_defeated"
                : "PVP_Castle_ready";
        }
    }    
}
