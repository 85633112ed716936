/// <summary>
/// Contract for a display that reports the mana amount it shows and whether it is still alive.
/// </summary>
public interface IManaDisplay 
{
    int GetDisplayedMana();
    bool IsAlive();
}
