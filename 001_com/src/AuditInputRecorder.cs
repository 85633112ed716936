/*
 * Records a PVP battle's inputs through the comms queues. SetWorld subscribes to the
 * BattleDirector's stage changes and reads the battle id and type from a PVPWorldSetup. When the
 * battle reaches Started, and the director is not restoring, it enqueues a start record holding
 * the attacker's setup. After each applied batch it drops Ended and Camera inputs and enqueues the
 * rest while the battle is not finished.
 */
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


public class AuditInputRecorder : BaseInputRecorder
{
	private BattleDirector director;
	private string battleId;
	private BattleType battleType;

	public AuditInputRecorder()
	{
	}
	
	public override void SetWorld(TileWorld world)
	{
		base.SetWorld(world);
		director = world.FindComponent<BattleDirector>();
		director.StageChanged += HandleStageChanged;
		var pvpSetup = Setup as PVPWorldSetup;
		// For any other setup battleId stays null, and that turns off both the start record and
		// the input records.
		if (pvpSetup != null)
		{
			battleId = pvpSetup.battleId;
			battleType = pvpSetup.battleType;
		}
	}
	
	private void HandleStageChanged(BattleDirectorStage stage)
	{
		if (stage == BattleDirectorStage.Started && !director.IsRestoring)
		{
			BattleReplayTO replay = new BattleReplayTO();
			World.AttackerState.PopulateToSetupTo(replay);
			if (battleId != null)
			{
				comms.RecordOngoingBattleStart.CreateAndEnqueue(battleId, battleType, replay);
			}
		}
	}
	
	private static bool ShouldSendInput(PlayerInputTO input)
	{
		switch (input.type)
		{
		case PlayerInputTO.Type.Ended:
		case PlayerInputTO.Type.Camera:
			return false;
		
		default:
			return true;
		}
	}

	public override void InputsPreApply(IEnumerable<PlayerInputTO> inputs)
	{
	}

	public override void InputsPostApply(IEnumerable<PlayerInputTO> inputs)
	{
		if (battleId != null)
		{
			if (inputs != null &&
				!director.IsRestoring && 
				director.Stage != BattleDirectorStage.Finished)
			{
				// Where is lazy, so the filter runs once in Any and again when the enqueued
				// sequence is read.
				inputs = inputs.Where(ShouldSendInput);
				if (inputs.Any())
				{
					comms.RecordOngoingBattleInput.CreateAndEnqueue(battleId, battleType, inputs);
				}
			}
		}
	}
}
