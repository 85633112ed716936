/*
 * Shows the end-of-sequence dialog. Show loads the prefab, stores a close callback, sets won or
 * lost texts from the battle director and adds a titan background. Close runs the callback before
 * the base close.
 */
using UnityEngine;
using System;
using com.torvinex.wolf.config;

public class BattleSequenceResultScreen : BaseDialog
{
    public UILabel VictoryOrFailLabel;
    public UILabel DefeatedWhoLabel;
    public UITexture OverlayMask;
    
    public Color FailedOverlayMask;
    
    /// <summary>
    /// Set by Show; it may be null, in which case Close only calls the base close.
    /// </summary>
    private Action OnClose;
    
    void Won()
    {
        if ( VictoryOrFailLabel != null )
        {
            VictoryOrFailLabel.text = Lang.Tran("battle-seq-won-title");
        }
        if ( DefeatedWhoLabel != null )
        {
            DefeatedWhoLabel.text = Lang.Tran("battle-seq-won-desc");
        }
    }
    void Lost()
    {
        if ( VictoryOrFailLabel != null )
        {
            VictoryOrFailLabel.text = Lang.Tran("battle-seq-lost-title");
        }
        if ( DefeatedWhoLabel != null )
        {
            DefeatedWhoLabel.text = Lang.Tran("battle-seq-lost-desc");
        }
        if ( OverlayMask != null )
        {
            // Only a loss tints the overlay; a win leaves the prefab colour unchanged.
            OverlayMask.color = FailedOverlayMask;
        }
    }

    void SetTitan( TitanTemplate titan )
    {
        if ( titan != null )
        {
            TitanUtils.CreateFullScreenBackground(gameObject, titan, null);
        }
    }

    public static void Show( BattleDirector battleDirector, Action onClose )
    {
        // Uses the shared config's asset when it is set, otherwise the baked config's asset.
        UnityAsset asset = (Config.Shared.uiDialogMigration.BattleSequenceResult ?? Config.SharedBaked.uiDialogMigration.BattleSequenceResult);
        UnityEngine.Object prefab = ResourceLoader.Instance.Load( asset );
        var dialog = RootUI.AddDialogPrefab<BattleSequenceResultScreen>( prefab );
        dialog.OnClose = onClose;
        
        if ( battleDirector.AttackerWon )
        {
            dialog.Won();
        } 
        else
        {
            dialog.Lost();
        }
        
        // With no titan given, no background is created.
        dialog.SetTitan(battleDirector.Setup.TitanGiven );
    }

    public override void Close() {
        if(OnClose != null)
        {
            OnClose();
        }
        base.Close();
    }
}
