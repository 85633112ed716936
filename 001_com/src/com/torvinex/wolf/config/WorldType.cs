/*
 * Integer enums for world kinds, world variable update modes and world game event stages.
 */
namespace com.torvinex.wolf.config
{

	public enum WorldType
	{
		/// <summary>
		/// The values are explicit and 3 is skipped, so ReplayWorldType is 4, not 3.
		/// </summary>
		UnknownWorldType = 0,
		CanvasWorldType = 1,
		BattleWorldType = 2,
		ReplayWorldType = 4,
		VisitWorldType = 5,
		WorldTypeUnused6 = 6,
		WorldTypeUnused7 = 7,
	}

    public enum WorldVariableMode
    {
        Add,
        Set,
        Max,
        WorldVariableModeUnused3,
        WorldVariableModeUnused4
    }

	public enum WorldGameEventType {

		Init,
		BattleInProgress,
		BattleFinished,
		WorldGameEventTypeUnused3,
		WorldGameEventTypeUnused4
	}
}
