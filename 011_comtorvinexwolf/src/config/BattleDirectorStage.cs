namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// Specifies at which point should the behavior be triggered.
	/// "Started" is when the BattleDirector game object has finished rendering, and it's visible to the user
	/// "Finished" is when the user has pressed the Done button, after viewing the battle results.<br/>
	/// "Any", which is default, is when we don't care, or for e.g. the battle results arrow, we want to trigger
	/// it when the battle results arrow itself has finished animating (so when the battle results game object has been deactivated already)
	/// </summary>
	public enum BattleDirectorStage 
	{
		/// <summary>
		/// Zero is NotStarted, so an unset value does not match Any.
		/// </summary>
		NotStarted = 0,
		Started = 1,
		Finished = 2,
		/// <summary>
		/// Any matches regardless of stage; see the type summary for timing.
		/// </summary>
		Any = 3,
		BattleDirectorStageUnused4 = 4,
		BattleDirectorStageUnused5 = 5
	}
}
