/// <summary>
/// Read-only mana level and cap for display, with a parameterless ManaChanged event.
/// </summary>
public interface ManaDisplayable
{
	int MaxMana { get; }
	int Mana { get; }

	event System.Action ManaChanged;
}
