namespace com.torvinex.wolf.config {
	/// <summary>
	/// Application generated. Specifies the stage of the war
	/// </summary>
	public enum ContestStageType : int
	{
		/// <summary>
		/// Unknown is zero and None is one; the two are distinct states.
		/// </summary>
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
