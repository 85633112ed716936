/// <summary>
/// Registry for ManaAwareEntity objects plus an entry point for a TileEntity to give off mana.
/// </summary>
public interface ManaAwareWorldComponent
{
	void RegisterManaAware(ManaAwareEntity component);
	void UnregisterManaAware(ManaAwareEntity component);

	void GiveOffMana(TileEntity giver, int mana);
}
