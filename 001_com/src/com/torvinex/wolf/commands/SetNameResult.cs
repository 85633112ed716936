/*
 * Only the first member is numbered; NameChangeOk is 1, then come 2 and 3.
 */
namespace com.torvinex.wolf.commands
{
	public enum SetNameResult
	{
		UnknownSetNameResult = 0,
		NameChangeOk,
		NoPermissionsToChangeName,
		NoNameChangesAvailable,
	}
}
