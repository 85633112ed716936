/// <summary>
/// Log channel constant; being const, it is compiled into each caller.
/// </summary>
public static class RakshaConsts
{
	public const string LOG_CH = "config";
}
