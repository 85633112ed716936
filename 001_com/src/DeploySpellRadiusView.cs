/*
 * Shows a marker for aiming a spell. SetSpell sizes the circle from the first ability's area
 * range, picks the small or big sprite, configures the overlay and runs Update once. Each
 * UpdatePosition snaps the point to a deployable tile nearby, asks the spell for eligible targets
 * there through one reused CastData, and highlights them as targeted, with every entity any of the
 * spell's abilities could hit shown as targetable. The marker is valid only when a deployable tile
 * exists and has at least one target.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class DeploySpellRadiusView : DeployRadiusView
{
    #region Fields

    public Sprite SmallSprite, BigSprite;

    CastData castData;

    Spell Spell;

    #endregion

    #region Operations

    public void SetSpell(Spell Spell) {
        this.Spell = Spell;

        TileEntity owner = TileWorld.Primary.OffensiveOwner.Entity;
        // This single CastData is reused, and FindEligibleTargets overwrites its TargetPosition on
        // every call.
        castData = new CastData(owner, owner, Vector3.zero);

        // The radius is at least 2. An area range of 1 to 4 gives 4, while 0.5 to 1.5 stays at 2.
        float maxRadius = 2.0f;
        SpellTemplate template = Spell.Template;
        if (template != null && template.abilities.Length > 0) {
            FloatRange range = template.abilities[0].areaRange;
            if(range != null) {
                maxRadius = Mathf.Max(maxRadius, Mathf.Max(range.min, range.max));
            }
        }
        SetRange(maxRadius);
        // Radii below 3 use the small sprite and larger ones the big sprite, each only if it is
        // assigned.
        if (maxRadius < 3.0f) {
            if (SmallSprite) {
                SetSprite(SmallSprite);
            }
        }
        else if (BigSprite) {
            SetSprite(BigSprite);
        }

        DeployOverlayUI overlay = GetOrCreateOverlay();
        if (overlay) {
            overlay.SetSpell(Spell.Template);
        }
        // Running Update here positions the marker and sets highlights right away instead of on
        // the next frame.
        Update();
    }

    protected override void UpdatePosition(Vector3 worldPoint, bool valid)
    {
        base.UpdatePosition(worldPoint, valid);

        Vector3 fixedPosition = TileWorldUtils.RoundFromTopLeft(worldPoint);
        // The rounded point is cast to int tile coordinates before the search for a deployable
        // position.
        TilePosition? deployPosition = TileWorld.Primary.Inputs.GetDeployablePositionNear((int)fixedPosition.x, (int)fixedPosition.y, Spell);

        List<TileEntity> targetEntities;
        if (deployPosition != null) {
            targetEntities = this.FindEligibleTargets(deployPosition.Value.x, deployPosition.Value.y);
        }
        else {
            targetEntities = new List<TileEntity>();
        }

        valid &= targetEntities.Count > 0 && deployPosition != null;

        this.SetColor(valid ? new Color(1f, 0.58f, 0.0f) : new Color(0.5f, 0.5f, 0.5f, 0.6f));

        // This walks every entity for every ability on each update, so the cost grows with
        // entities times abilities.
        List<TileEntity> targetableEntities = this.FindTargetableEntities();
        this.SetHighlightEntities(EntityStatus.HighlightTargeter.Spell, targetEntities, targetableEntities);
    }

    List<TileEntity> FindEligibleTargets(int x, int y)
    {
        castData.TargetPosition.x = x;
        castData.TargetPosition.y = y;
        return (this.Spell.FindEligibleTargets(this.castData));
    }

    List<TileEntity> FindTargetableEntities()
    {
        List<TileEntity> result = new List<TileEntity>();

        AbilityTemplate[] abilities = this.Spell.GetAbilities(this.castData);
        foreach (AbilityTemplate ability in abilities)
        {
            TileWorld.Primary.Entities.ForEachEntity(delegate (TileEntity target) {
                
                if (this.castData.Producer.Abilities.CanCastToTarget(target, ability))
                {
                    // Entities hit by several abilities are added only once.
                    if (result.Contains(target) == false)
                    {
                        result.Add(target);
                    }
                }

                return (true);
            });
        }

        return (result);
    }
        
    public static DeploySpellRadiusView Create(Spell Spell)
    {
        GameObject radiusObj = ResourceLoader.Instance.LoadInto(WorldView.Current.transform, Config.WorldConfig.deploySpellRadius, Vector3.zero);
        DeploySpellRadiusView radius = radiusObj ? radiusObj.GetComponent<DeploySpellRadiusView>() : null;

        // With a null spell, SetSpell is skipped and the marker is returned unconfigured.
        if (radius && Spell != null)
        {
            radius.SetSpell(Spell);
        }

        return radius;
    }

    #endregion
}
