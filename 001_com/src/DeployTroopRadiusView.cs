/*
 * Previews a troop deployment with a ghost troop. SetTroop spawns the ghost far off the map while
 * determinism is paused, and hides its health bar, collider, tiles and targetability. Each
 * UpdatePosition snaps the point to a deployable tile. When that tile changes and is valid, the
 * ghost is moved there, picks a target, has that target highlighted, and is then parked at (200,
 * 200). Deployed removes the ghost and Cancelled parks it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeployTroopRadiusView : DeployRadiusView
{
    TileEntity troop;

    /// <summary>
    /// Starts at (-1, -1, 0), so the first update at an ordinary map point recomputes the
    /// highlights.
    /// </summary>
    Vector3 lastPoint = new Vector3(-1, -1, 0);

    public void SetTroop(com.torvinex.wolf.config.TroopTemplate troopTemplate, Spell spell = null)
    {
        this.SetRange(2.5f);
        
        TileWorld tileWorld = TileWorld.Primary;

        // spawn a troop, so that we cna update it's position
        tileWorld.Determinism.PauseAndSaveDeterminism();
        // The troop is added at (-100, -100) between PauseAndSaveDeterminism and
        // ResumeDeterminism, the same bracket used when the ghost is retargeted below.
        troop = tileWorld.Factory.Add(troopTemplate, tileWorld.OffensiveOwner, 0, -100, -100, 0, null);
		troop.Status.AddBusyLocker(troop.Status);   // to hide hpbar
		troop.Position.ReleaseCollider();   // so that troop does not block the area
        troop.Position.GiveUpTiles();
        troop.Status.ReleaseTargetable();   // enemies won't like target original troop position, cause it never moves
        
		troop.RemoveImmediately();

        tileWorld.Determinism.ResumeDeterminism();

        DeployOverlayUI overlay = GetOrCreateOverlay();
        if (overlay)
        {
            if (spell != null)
            {
                overlay.SetSpell(spell.Template);
            }
            else
            {
                overlay.SetTroop(troopTemplate);
            }
        }
        Update();
    }


    protected override void UpdatePosition(Vector3 worldPoint, bool valid)
    {
        Vector3 fixedPosition = TileWorldUtils.RoundFromTopLeft(worldPoint);

        // troop is used without a check, so SetTroop must have run before any update.
        TilePosition? deployPosition = TileWorld.Primary.Inputs.GetDeployablePositionNear((int)fixedPosition.x, (int)fixedPosition.y, troop.TemplateAsTroop);

        valid &= deployPosition != null;
        if(deployPosition != null)
        {
            // The snapped tile drives the targeting, while the base class gets the raw worldPoint,
            // so the marker follows the pointer.
            fixedPosition.x = deployPosition.Value.x;
            fixedPosition.y = deployPosition.Value.y;
        }
        base.UpdatePosition(worldPoint, valid);

        this.SetColor(valid ? Color.white : new Color(0.5f, 0.5f, 0.5f, 0.6f));

        List<TileEntity> targetEntities;
        // Targeting runs only when the snapped tile changes, not every frame.
        if (lastPoint != fixedPosition)
        {
            lastPoint = fixedPosition;

            targetEntities = new List<TileEntity>();

            // An invalid tile leaves the list empty, which clears the previous highlights.
            if (valid)
            {
                // position ghost troop, and find what it would target and highlight it
                troop.World.Determinism.PauseAndSaveDeterminism();

                troop.Position.SetCenterPosition(fixedPosition);
                troop.Navigation.FindAndSetTargetNavForDeploy();

                if (troop.TargetEntity != null)
                {
                    targetEntities.Add(troop.TargetEntity);
                }

                troop.World.Determinism.ResumeDeterminism();
            }

            this.SetHighlightEntities(EntityStatus.HighlightTargeter.Troop, targetEntities, null);
            // The ghost is parked after every check, valid or not.
            troop.Position.SetCenterPosition(200, 200, 0);
        }
    }

    public override void Cancelled()
    {
        base.Cancelled();

        if (troop != null)
        {
			troop.Position.SetCenterPosition(200, 200, 0);
        }
    }

    public override void Deployed()
    {
        base.Deployed();

        if (troop != null)
        {
            troop.Remove();
        }
    }

    public static DeployTroopRadiusView Create(com.torvinex.wolf.config.TroopTemplate troopTemplate, Spell spell = null)
    {
        GameObject radiusObj = ResourceLoader.Instance.LoadInto(WorldView.Current.transform, Config.WorldConfig.deployTroopRadius, Vector3.zero);
        DeployTroopRadiusView radius = radiusObj ? radiusObj.GetComponent<DeployTroopRadiusView>() : null;

        if (radius && troopTemplate != null)
        {
            radius.SetTroop(troopTemplate, spell);
        }

        return radius;
    }
}
