/*
 * Four-state lifecycle for a folder's visibility transition, implicitly numbered 0 to 3.
 */
namespace Crafting
{
	public enum FolderTransitionState
	{
		Appearing,
		Visible,
		Disappearing,
		Hidden
	}
}
