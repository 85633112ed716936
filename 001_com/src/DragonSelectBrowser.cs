/*
 * Builds the companion selection list and passes a choice on to listeners. Start subscribes to
 * companion expiry and fills the pooled table. Each temporary companion is paired with its
 * temporary titan, and the Populate callback wires each item's selection to closing the browser
 * and to OnDragonSelectedEvent.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Linq;
using System;

/// <summary>
/// Lists temporary companions first, then permanent ones, and re-lists them when one expires. With
/// settings given, only the titans their filter passes are listed.
/// </summary>
public class DragonSelectBrowser : BaseDialog {
    
    [UnityEngine.SerializeField]
    private SAPooledUITable table;
    [UnityEngine.SerializeField]
    private DragonSelectItem itemPrefab;
    public Action<TitanTemplate, TroopTemplate> OnDragonSelectedEvent;
    public TitanBrowserSettings Settings;
    
    string playerDragonId;
   
    void Start() {
        if ( Session.HasInstance ) {
            // Skipped when no session exists, in which case expiry does not refresh the list.
            Session.Instance.UiEvents.AddListener<OnGriffinExpired>(GriffinExpired, this.gameObject);
        }
        if (Dialog) {
            Dialog.CloseClicked = this.Close;
        }
        PopulateTable();
    }

    private void PopulateTable() {
       
        List<Dragon> dragons = new List<Dragon>();
        GetAllAvailableGriffins(dragons);
        GetAllAvailableDragons(dragons);
        table.Populate(itemPrefab, dragons, Populate);
    }

    private void GriffinExpired(OnGriffinExpired message) {    
        // The pooled rows are cleared before rebuilding, so the expired companion's item is
        // dropped.
        table.RemoveAll();
        PopulateTable();
        
        // Fix issue where pooled sa-table's offset could be wrong.
        table.ResetToBeginning();
        
    }

    /// <summary>
    /// One table entry: the troop shown, the titan it belongs to, and that titan's level clamped to
    /// at least 1.
    /// </summary>
    private struct Dragon {
        public TroopTemplate Troop;
        public TitanTemplate Titan;
        public int Level;
    }

    private void GetAllAvailableDragons(List<Dragon> dragons) {
        // Keeps only titans with a permanent battle troop that the settings filter passes.
        var titans = Session.Instance.Profile.Titans.FindTitansAvailable(t => IsTitanADragon(t) && IsTitanAllowed(t));    
        for (int i=0; i<titans.Count; i++) {
            var dragon = new Dragon {
                 Troop = titans[i].battleTroop,
                 Titan = titans[i],
                 Level = UnityEngine.Mathf.Max(Session.Instance.Profile.Titans.GetTitanLevel(titans[i]), 1)
            };
            dragons.Add(dragon);
        } 
    }
    
    private bool IsTitanADragon(TitanTemplate titan) {
        return titan.battleTroop != null && !titan.isTemporaryBattleTroop;
    }

    private bool IsTitanAllowed(TitanTemplate titan) {
        return Settings == null || Settings.Filter == null || Settings.Filter(titan);
    }
    
    /// <summary>
    /// Array.Find passes only the titan, so the troop id comes from playerDragonId, which the
    /// griffin loop sets before each search. Matches a temporary titan whose battle troop has that
    /// id.
    /// </summary>
    private bool IsTitanForTroop(TitanTemplate t) {
       if (t.battleTroop == null) {
           return false;
       }
       if (t.battleTroop.id != playerDragonId) {
           return false;
       }
       if (!t.isTemporaryBattleTroop) {
           return false;
       }
       return true;
    }
    
    private void GetAllAvailableGriffins(List<Dragon> dragons) {
        List<TroopTemplate> griffinTemplates = new List<TroopTemplate>();
        // Fills griffinTemplates with the troops available at the current server time.
        Session.Instance.Profile.Griffins.GetAvailable(ServerTime.NowMs, Config.Shared.troops, griffinTemplates);   
        for (int i=0; i<griffinTemplates.Count; i++) {
            playerDragonId = griffinTemplates[i].id;
    
            // Companions with no matching temporary titan, or one the settings' filter rejects, are
            // skipped.
            TitanTemplate template = Array.Find(Config.Shared.titans, IsTitanForTroop);
            if (template == null || !IsTitanAllowed(template)) {
                continue;
            }
            var dragon = new Dragon {
                 Troop = griffinTemplates[i],
                 Titan = template,
                 Level = UnityEngine.Mathf.Max(Session.Instance.Profile.Titans.GetTitanLevel(template), 1)
            };
            dragons.Add(dragon);
        } 
    }
    
    private void Populate(DragonSelectItem item, Dragon dragon) {
        item.SetDragon(dragon.Troop, dragon.Titan, dragon.Level);
        // The close handler is added first. The browser's event is read at this point, so
        // listeners must be assigned before Start fills the table, or they are not added.
        item.OnDragonSelectedEvent += OnDragonSelectClose;
        item.OnDragonSelectedEvent += OnDragonSelectedEvent;
    }
    
    private void OnDragonSelectClose(TitanTemplate titan, TroopTemplate troop) {
        // close the dragon browser once selected, either forfeit or attack.
        // This causes it to close twice, but fine.
        Close();
    }
}
