/// <summary>
/// Marks the root component of a prefab extracted as a symbol.
/// </summary>
public interface PrefabSymbolic
{
}
