/*
 * Adds a table of building unlocks, found for the current profile, to the upgrade panel; the table
 * is built only when a different entity is populated.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxCastle : CanvasContextUpgrade
{
    [SerializeField]
    private CastleUnlockCell cellPrefab;

    [SerializeField]
    private SAPooledUITable table;

    public override void Populate(TileEntity entity)
    {
        // Taken before base.Populate runs, so populating the same entity again skips rebuilding
        // the table.
        var isNewEntity = CurrentEntity != entity;
        base.Populate(entity);
        var buildingCastleUnlocks = TileWorldUtils.FindBuildingsUnlocked(Session.Instance.Profile);
        if (table && isNewEntity)
        {
            this.table.KeepInvisible = true;
            this.table.Populate<CastleUnlockCell, BuildingCastleUnlock>(cellPrefab, buildingCastleUnlocks, PopulateCell);
        }
        
    }

    private void PopulateCell(CastleUnlockCell cell, BuildingCastleUnlock unlock)
    {
        cell.Populate(unlock);
    }
}
