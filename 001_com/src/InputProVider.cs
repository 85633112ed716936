/*
 * Turns player actions into PlayerInputTO records and feeds each tick's batch to the world's
 * InputProcessor. Subclasses decide where inputs come from: AddInput stores a new record, and the
 * GetInputs overloads hand back the records for a tick. Each Tick clears the shared inputsForTick
 * buffer, fills it, shows the batch to every BaseInputRecorder component, processes the inputs in
 * list order, then shows the same batch to the recorders again.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using ICSharpCode.SharpZipLib.Tar;
using UnityEngine;

public abstract class InputProvider : TileWorldComponent
{

    private int inputsCount;

    private List<PlayerInputTO> inputsForTick = new List<PlayerInputTO>();
    private Action<BaseInputRecorder>  preApplyAction;
    private Action<BaseInputRecorder>  postApplyAction;
    public abstract IEnumerable<PlayerInputTO> GetInputs(uint tickNumber);
    public abstract void GetInputs(uint tickNumber, List<PlayerInputTO> inputsToReturn);

    public void TrackCamera(PlayerInputTO tracking)
    {
        AddInput(tracking);
    }

    protected abstract void AddInput(PlayerInputTO input);

    /// <summary>
    /// Squads without a Banner are dropped silently, and no input is queued for them.
    /// </summary>
    public void AddTroopDeploy(int x, int y, Squad squad)
    {
        if (squad.Banner != null)
        {
            TroopTemplate tr = squad.SampleTroop;
            if (tr!=null)
            {
                // Fires the deploy trigger with the last argument false when the input is only
                // queued. InputProcessor fires it again with true once the squad is actually
                // placed.
                World.Triggers.TriggerDeployEvent(false, tr.id, false);
            }
            
            PlayerInputTO pi = new PlayerInputTO();
            pi.type = PlayerInputTO.Type.DeploySquad;
            pi.deploySquad = new PlayerInputDeploySquadTO();
            pi.deploySquad.squardId = squad.Id;
            pi.deploySquad.x = x;
            pi.deploySquad.y = y;
            AddInput(pi);
        }
    }

    public void AddSpellDeploy(int x, int y, Spell spell)
    {
        // Unlike squads, spells are queued without any precondition. The spell's level and rarity
        // travel in the input, so processing can rebuild the same Spell later.
        World.Triggers.TriggerDeployEvent(true, spell.Template.id, false);

        PlayerInputTO pi = new PlayerInputTO();
        pi.type = PlayerInputTO.Type.CastSpell;
        pi.castSpell = new PlayerInputCastSpellTO();
        pi.castSpell.x = x;
        pi.castSpell.y = y;
        pi.castSpell.spellConfigId = spell.Template.id;
        pi.castSpell.rarityId = spell.TitanRarity.id;
        pi.castSpell.spellLevel = spell.Level;
        AddInput(pi);
    }

    public void AddCommandUnit(string tag, int x, int y)
    {
        PlayerInputTO pi = new PlayerInputTO();
        pi.type = PlayerInputTO.Type.CommandUnit;
        pi.commandUnit = new PlayerInputCommandUnitTO();
        pi.commandUnit.x = x;
        pi.commandUnit.y = y;
        pi.commandUnit.tag = tag;
        AddInput(pi);
    }
    
    public void AddBattleEnded()
    {
        PlayerInputTO pi = new PlayerInputTO();
        pi.type = PlayerInputTO.Type.Ended;
        AddInput(pi);
    }

    protected int squadIndex = 0;
    
    public override void Tick(float deltaTime)
    {
        // The buffer is reused across ticks, so it must be emptied before GetInputs appends to it.
        inputsForTick.Clear();
        GetInputs(World.TickNumber, inputsForTick);
        if (inputsForTick != null)
        {
            InputProcessor processor = World.InputProcessor;

            // The method-group delegates are created once and kept in fields, so later ticks reuse
            // the same instances.
            if (preApplyAction == null)
            {
                preApplyAction = PreApplyInputs;
            }

            if (postApplyAction == null)
            {
                postApplyAction = PostApplyInputs;
            }

            World.ForEachComponent(preApplyAction);

            // Inputs are processed in the order the provider returned them. Recorders get the
            // whole batch before any input takes effect.
            for( int i = 0;i < inputsForTick.Count;i++)
            {
                inputsCount++;
                processor.Process(inputsForTick[i]);
            }


            World.ForEachComponent(postApplyAction);
            
        }


    }

    private void PreApplyInputs(BaseInputRecorder component)
    {
        component.InputsPreApply(inputsForTick);
    }

    private void PostApplyInputs(BaseInputRecorder component)
    {
        component.InputsPostApply(inputsForTick);
    }
}
