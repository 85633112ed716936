/*
 * Dragging states; AnyDraggingState is zero and is therefore the default.
 */
namespace com.torvinex.wolf.config
{
	public enum BattleDraggingState
	{
		AnyDraggingState = 0,
		NotDragging = 1,
		DraggingTroop = 2,
		DraggingSpell = 3,
		BattleDraggingStateUnused4 = 4,
		BattleDraggingStateUnused5 = 5,
	}
}
