/// <summary>
/// The two sides of a battle, numbered as the world's owners: owner 0 defends, owner 1 attacks.
/// </summary>
public enum BattleSide
{
	Defender = 0,
	Attacker = 1
}
