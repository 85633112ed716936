/*
 * Applies single player inputs to the tile world by dispatching on the input type. Camera inputs
 * drive the view camera, squad inputs spawn a squad entity at a deployable tile, spell inputs
 * build and cast a Spell, command inputs go to the user owner, and the end input notifies the
 * BattleDirector. Subscribers to OnPreProcess see every input before it is applied. Squad and
 * spell deploys write entries to the world session log.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class InputProcessor : TileWorldComponent
{
    public bool TrackCamera { get; set; }
    
    public event Action<PlayerInputTO> OnPreProcess;

    /// <summary>
    /// Input types not listed in the switch are ignored after OnPreProcess has run.
    /// </summary>
    public void Process(PlayerInputTO input)
    {
        if (OnPreProcess != null)
        {
            OnPreProcess(input);
        }

        switch (input.type)
        {
        case PlayerInputTO.Type.Camera:
            ProcessCamera(input.camera);
            break;

        case PlayerInputTO.Type.DeploySquad:
            DeploySquad(input.deploySquad);
            break;

        case PlayerInputTO.Type.CastSpell:
            DeploySpell(input.castSpell);
            break;

        case PlayerInputTO.Type.CommandUnit:
            Owners.UserOwner.OnReceivedCommandInput(new EntityCommandData(input.commandUnit.tag)
            {
                x = input.commandUnit.x,
                y = input.commandUnit.y
            });
            break;

        case PlayerInputTO.Type.Ended:
            BattleDirector bd = World.FindComponent<BattleDirector>();
            if (bd != null)
            {
                World.WorldSession.RecordLog("END d:{0}", bd.GetDestructionDonePercent());
                bd.OnEndedInput();
            }
            break;
        }

    }

    private void ProcessCamera(PlayerInputCameraTO camera)
    {
        // Camera inputs only move the view while TrackCamera is set. A null camera or a tickCount
        // of zero is ignored.
        if (TrackCamera && camera != null && camera.tickCount > 0)
        {
            // The animation spans the ticks the camera input covers. For example, a tick delta of
            // 0.05 and a tickCount of 4 give 0.2, while a tickCount of 1 snaps at once.
            float animDuration = World.TickDeltaTime*camera.tickCount;

            if (camera.tickCount == 1)
            {
                // don't allow very first position to animate
                animDuration = 0;
            }

            WorldView.Current.Camera.SoftPanToPosition(camera.x, camera.y, animDuration); 
            WorldView.Current.Camera.AnimateFOV(camera.fov, animDuration);
        }
    }

    private void DeploySquad(PlayerInputDeploySquadTO deploySquad)
    {
        if (deploySquad == null)
        {
            return;
        }
        // The squad is found by id among the attacker's given squads. An unknown id and an already
        // spent squad each log an error and deploy nothing.
        World.WorldSession.RecordLog("SQUAD {0}", deploySquad.squardId);

        Squad trackingSquad = null;
        foreach (var squad in World.AttackerState.SquadsGiven)
        {
            if (squad.Id == deploySquad.squardId)
            {
                trackingSquad = squad;
                break;
            }
        }

        if (trackingSquad != null)
        {
            if (trackingSquad.State == Squad.SquadSpendState.Spent)
            {
                Logger.ErrorCh("tileworld", ErrorCodes.TileWorld, "Squad already spent:" + deploySquad.squardId);
                return;
            }

            var troop = trackingSquad.SampleTroop;

            // Looks for a deployable tile near the requested one that suits the squad's sample
            // troop. A squad with no sample troop gets no position, which ends in the FAILED
            // DEPLOY branch.
            var position = troop != null ? World.Inputs.GetDeployablePositionNear((int)deploySquad.x, (int)deploySquad.y, troop, 6) : null;
            if (position.HasValue && position.HasValue)
            {
                var p = position.Value;
                // A found tile that differs from the requested one is logged as out of sync, but
                // the squad is still placed on the found tile.
                if (p.x != deploySquad.x || p.y != deploySquad.y)
                {
                    World.WorldSession.RecordLog("Squad pos OOS {0}: {1},{2} VS {3},{4}", deploySquad.squardId,
                        deploySquad.x, deploySquad.y, p.x, p.y);
                }
                
                // The squad is marked spent before the entity is created, so a repeated input for
                // the same id hits the spent check above.
                trackingSquad.State = Squad.SquadSpendState.Spent;
                EntityOwner owner = World.Owners.UserOwner;
                TileEntity entity = World.Factory.Create(trackingSquad.Banner, owner, World.Factory.GenerateId());
                // Tile coordinates are integers, and adding 0.5 puts the entity at the centre of
                // the tile.
                entity.Position.SetCenterPosition(p.x + 0.5f, p.y + 0.5f, 0);
                World.Entities.Add(entity);

                EntitySquadController controller = new EntitySquadController(trackingSquad);
                entity.AddComponent(controller);

                TroopTemplate tr = trackingSquad.SampleTroop;
                if (tr != null)
                {
                    World.Triggers.TriggerDeployEvent(false, tr.id, true);
                }

                if (owner != null)
                {
                    owner.OnTroopDeployed(controller, entity);
                }

            }
            else
            {
                World.WorldSession.RecordLog("FAILED DEPLOY {0} @ {1}, {2}", deploySquad.squardId, deploySquad.x, deploySquad.y);
            }
        }
        else
        {
            Logger.ErrorCh("tileworld", ErrorCodes.TileWorld, "Input for squad id: " + deploySquad.squardId + " can not be found.");
        }

    }

    private void DeploySpell(PlayerInputCastSpellTO deploySpell)
    {

        if (deploySpell == null)
        {
            return;
        }

        World.WorldSession.RecordLog("SPELL {0} l{1}", deploySpell.spellConfigId, deploySpell.spellLevel);

        TileEntity playerEntity = Owners.UserOwner.Entity;
        // Like squads, spells target the centre of the input tile. The user owner's entity acts as
        // both caster and target in CastData.
        Vector3 position = new Vector3(deploySpell.x + 0.5f, deploySpell.y + 0.5f);

        CastData castData = new CastData(playerEntity, playerEntity, position);
        
        var template = Config.Shared.GetSpellById(deploySpell.spellConfigId);
        if (template != null)
        {
            Rarity tiltanRarity = Config.Shared.GetRarityById(deploySpell.rarityId);
           

            Spell spell = new Spell(template, tiltanRarity, deploySpell.spellLevel);
            castData.SourceSpell = spell;

            // The spell only casts, and the deployed trigger only fires, when the attacker state
            // accepts spending it. A refused spend does nothing and logs nothing.
            if (World.AttackerState.SpendSpell(spell))
            {
                
                spell.Cast(castData);
                World.Triggers.TriggerDeployEvent(true, template.id, true);
            }


        }
        else
        {
            Logger.WarnCh("tileworld", "Could not find spell template: " + deploySpell.spellConfigId + " to be casted from input.");
        }
    }
}
