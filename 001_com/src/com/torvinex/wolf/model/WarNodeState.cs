/*
 * War node outcomes. NotStarted is 0, so a default value equals NotStarted.
 */
namespace com.torvinex.wolf.model
{
	public enum WarNodeState
	{
		NotStarted,
		Won,
		Lost
	}
}
