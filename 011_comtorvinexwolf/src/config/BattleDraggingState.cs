namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// AnyDraggingState is default
	/// </summary>
	public enum BattleDraggingState
	{
		/// <summary>
		/// Zero matches any dragging state.
		/// </summary>
		AnyDraggingState = 0,
		NotDragging = 1,
		DraggingTroop = 2,
		DraggingSpell = 3,
		BattleDraggingStateUnused4 = 4,
		BattleDraggingStateUnused5 = 5
	}
}
