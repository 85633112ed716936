/// <summary>
/// Entity command kinds with explicit values: None 0, Activate 1, Location 2.
/// </summary>
public enum CommandableEntityType
{
    None = 0,
    Activate = 1,
    Location = 2,
}
