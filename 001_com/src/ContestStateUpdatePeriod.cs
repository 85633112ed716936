/// <summary>
/// Two periods for contest state updates, numbered explicitly: Load 0, Live 1.
/// </summary>
public enum ContestStateUpdatePeriod
{
    Load = 0,
    Live = 1
}
