/*
 * Buffers live player inputs between ticks. AddInput stamps each input with the current world
 * tick. GetInputs with a list drains everything buffered, whatever tick is requested. The
 * enumerable overload restamps the buffered inputs with the given tick, hands over the whole list
 * and starts a new empty one.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;

public class UnityInputProvider : InputProvider
{
    private List<PlayerInputTO> inputs = new List<PlayerInputTO>();

    public override void GetInputs(uint tickNumber, List<PlayerInputTO> inputsToReturn)
    {
        if (inputs != null)
        {
            if (inputsToReturn != null)
            {
                inputsToReturn.AddRange(inputs);
            }
            inputs.Clear();
        }
        else
        {
            inputs = new List<PlayerInputTO>();
        }
    }

    public override IEnumerable<PlayerInputTO> GetInputs(uint tickNumber)
    {
        var result = inputs;
        foreach (var input in result)
        {
            input.tickNumber = tickNumber;
        }
        inputs = new List<PlayerInputTO>();
        return result;
    }

    protected override void AddInput(PlayerInputTO input)
    {
        input.tickNumber = World.TickNumber;
        inputs.Add(input);
    }
}
