/*
 * Mana holder, capped by MaxMana, that checks and absorbs mana from a TileEntity giver and raises
 * ManaAdded.
 */
using System.Collections.Generic;

public interface ManaAwareEntity
{
	int MaxMana { get; }
	int Mana { get; }

	event System.Action<int, TileEntity> ManaAdded;

	bool CanAbsorbMana(TileEntity giver, int mana);

	void AbsorbMana(TileEntity giver, int totalManaAmount, List<ManaAwareEntity> shares);
}
