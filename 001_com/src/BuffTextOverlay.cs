/*
 * Shows floating text over entities when a troop is deployed with effects or when an entity's max
 * health is buffed. Setup subscribes to every owner's two events and Cleanup removes those
 * handlers. Each piece of text takes an overlay from the inherited pool or creates one, counts it
 * in totalActive, records its position hash in positionsMap, and starts it floating with
 * OnOverlayEnded as the callback. Health text goes where GetFreePosition allows, while effect
 * texts stack downward from the troop's center.
 */
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public class BuffTextOverlay : TextOverlayBase
{
    #region Operations

    protected override void Setup()
    {
        base.Setup();

        // subscribe entities deployed action
        foreach (EntityOwner owner in world.Owners.AllOwners)
        {
            owner.TroopDeployed += HandleTroopDeployed;
            owner.EntityMaxHealthBuffed += HandleEntityMaxHealthBuffed;
        }
    }

    void HandleEntityMaxHealthBuffed(EntityStatus entityStatus, float from, float to)
    {
        Vector3? position = GetFreePosition(TileViewUtils.ModelToView(entityStatus.Entity.CenterPosition));
        // When GetFreePosition returns no position, no health text is shown for this buff.
        if (position == null || position.HasValue == false) return;

        Vector3 vec = position.Value;
        // The bracketed prefix is a color tag; a buff from 100 to 120 gives "[FF0000]HP:100->120".
        string healthText = "[FF0000]"+"HP:"+from+"->"+to;
        const float scale = 1f;

        FloatingCombatTextOverlay overlay = pool.Count > 0 ? pool.Dequeue() : null;
        if (overlay == null) overlay = FloatingCombatTextOverlay.Create();

        if (overlay)
        {
            overlay.gameObject.SetActive(true);
            ++totalActive;

            // The hash is built from the x and z coordinates in HashSize units, so points in the
            // same HashSize cell get the same hash.
            overlay.PositionHash = GetHash(vec.x / HashSize, vec.z / HashSize);
            // Health text passes 1.5f as the last FloatUp argument, while effect texts in AddText
            // pass 4.0f.
            overlay.FloatUp(vec, healthText, scale, OnOverlayEnded, 1.5f);
            positionsMap.Add(overlay.PositionHash);
        }

        Logger.InfoCh("tileworld", new object[] {
            "MaxHealthBuffed: "+entityStatus.Entity.ToString()+ " from "+from+" to "+to
        });
    }

    void HandleTroopDeployed(EntitySquadController entitySquadController, TileEntity squadEntity)
    {
        // The first effect text sits 0.75 below the center, and each shown text moves the next one
        // down by HashSize, so the second sits at -0.75 - HashSize.
        float yOffset = 1*-0.75f;

        // Runs only when the "buffTextEnabled" flag is on (default false) and the spawner has a
        // troopEffects collection.
        if (FeatureFlags.CheckFlag("buffTextEnabled", false) && entitySquadController != null
                && entitySquadController.Spawner != null && entitySquadController.Spawner.troopEffects != null) {
            foreach (var effect in entitySquadController.Spawner.troopEffects) {
                if (AddText("[FFFF00]"+effect.id, squadEntity, yOffset)) {
                    yOffset -= HashSize;
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when an overlay was obtained. It skips GetFreePosition, so this text can
    /// land on top of other text.
    /// </summary>
    protected bool AddText(string str, TileEntity entity, float yOffset)
    {
        Vector3 vec = TileViewUtils.ModelToView(entity.Position.CenterPosition);
        vec.y += yOffset;
        const float scale = 1f;

        FloatingCombatTextOverlay overlay = pool.Count > 0 ? pool.Dequeue() : null;
        if (overlay == null) overlay = FloatingCombatTextOverlay.Create();

        if (overlay) {
            overlay.gameObject.SetActive(true);
            ++totalActive;

            overlay.PositionHash = GetHash(vec.x / HashSize, vec.z / HashSize);
            overlay.FloatUp(vec, str, scale, OnOverlayEnded, 4.0f);
            positionsMap.Add(overlay.PositionHash);
            return true;
        }

        return false;
    }

    protected override void Cleanup()
    {
        base.Cleanup();

        // unsubscribe entities deployed action

		if (world != null)
		{
	        // Skipped when world is null, so in that case Cleanup does nothing beyond
	        // base.Cleanup.
	        foreach(EntityOwner owner in world.Owners.AllOwners) {
	            owner.TroopDeployed -= HandleTroopDeployed;
                owner.EntityMaxHealthBuffed -= HandleEntityMaxHealthBuffed;
	        }
		}
    }
    #endregion
}
