/*
 * Plays back recorded inputs. PopulateFromTO groups the recorded inputs by their tick number into
 * lists, stored in the dictionary as objects. The GetInputs overloads return or append the list
 * for the requested tick, or nothing when that tick has none. At start, the world tick is rewound
 * to shortly before the first input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.model;

public class ReplayInputProvider : InputProvider
{
    public Dictionary<int, object> inputsByTick = new Dictionary<int, object>();

    public void PopulateFromTO(IEnumerable<PlayerInputTO> inputs)
    {
        inputsByTick.Clear();
        foreach (PlayerInputTO input in inputs)
        {
            object o;
            int tick = (int)input.tickNumber;
            if (!inputsByTick.TryGetValue(tick, out o))
            {
                o = new List<PlayerInputTO>();
                inputsByTick.Add(tick, o);
            }
            ((List<PlayerInputTO>)o).Add(input);
        }
    }

    public override void InitialEntitiesPopulated()
    {
        base.InitialEntitiesPopulated();

        var replaySetup = (World.Setup as ReplayWorldSetup);
        BattleResultTO replayData = replaySetup.resultTo;
        PlayerInputTO startInput = replayData.replay.inputs.FirstOrDefault();
        if (startInput != null)
        {
            // a little back time so the attacker has time deploy (as this is
            //  often triggered via click or something)
            World.TickNumber = (uint)(Math.Max(0, (long)startInput.tickNumber - 30));
        }
        if (replayData != null && World.AttackerState != null)
        {
            World.AttackerState.PopulateFromSetupTo(replayData.replay);
        }

    }

    public override IEnumerable<PlayerInputTO> GetInputs(uint tickNumber)
    {
        object o;
        if (!inputsByTick.TryGetValue((int)tickNumber, out o))
        {
            return null;
        }
        return o as IEnumerable<PlayerInputTO>;
    }

    public override void GetInputs(uint tickNumber, List<PlayerInputTO> inputsToReturn)
    {
        object o;
        if (inputsByTick.TryGetValue((int)tickNumber, out o))
        {
            List<PlayerInputTO> tickInputs = o as List<PlayerInputTO>;
            if (tickInputs != null && inputsToReturn != null)
            {
                inputsToReturn.AddRange(tickInputs);
            }
        }
    }

    /// <summary>
    /// Live inputs are discarded during replay, so the Add helpers queue nothing, though the squad
    /// and spell helpers still fire their deploy triggers.
    /// </summary>
    protected override void AddInput(PlayerInputTO input)
    {
    }
}
