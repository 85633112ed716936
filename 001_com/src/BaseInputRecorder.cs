/*
 * Abstract world component with hooks that run before and after a batch of player inputs is
 * applied, plus a helper that copies the attacker's setup into a replay.
 */
using System.Collections.Generic;
using com.torvinex.wolf.model;

public abstract class BaseInputRecorder : TileWorldComponent
{
	protected BaseInputRecorder()
	{
	}

	public abstract void InputsPreApply(IEnumerable<PlayerInputTO> inputs);

	public abstract void InputsPostApply(IEnumerable<PlayerInputTO> inputs);

	protected virtual void PopulateToTO(BattleReplayTO replay)
	{
		World.AttackerState.PopulateToSetupTo(replay);
	}
}
