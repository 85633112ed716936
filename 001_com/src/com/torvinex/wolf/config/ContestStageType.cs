/*
 * Contest stages in order 0 to 9; ContestStageUnknown (0) differs from ContestStageNone (1), and
 * zero is the default.
 */
namespace com.torvinex.wolf.config
{
	public enum ContestStageType
	{
		ContestStageUnknown = 0,
		ContestStageNone = 1,
		ContestStageWaiting = 2,
		ContestStagePre = 3,
		ContestStageInProgress = 4,
		ContestStagePost = 5,
		ContestStageFinished = 6,
		ContestStageReserved1 = 7,
		ContestStageReserved2 = 8,
		ContestStageReserved3 = 9,
	}
}
