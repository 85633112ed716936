/*
 * Director stages; Any is 3, placed after the concrete values NotStarted to Finished.
 */
namespace com.torvinex.wolf.config
{
	public enum BattleDirectorStage
	{
		NotStarted = 0,
		Started = 1,
		Finished = 2,
		Any = 3,
		BattleDirectorStageUnused4 = 4,
		BattleDirectorStageUnused5 = 5,
	}
}
