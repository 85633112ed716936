namespace Crafting {

	/// <summary>
	/// Event raised after a craft, collect or skip, so crafting views refresh.
	/// </summary>
	public struct OnCraft {
	}

}
