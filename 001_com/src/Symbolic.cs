/// <summary>
/// Marks a component as a symbol: a reusable UI part driven through its own methods.
/// </summary>
public interface Symbolic
{
}
