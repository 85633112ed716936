/// <summary>
/// Interface for logic that evaluates a given context and outputs a boolean.
/// </summary>
public interface IPredicate
{
	/// <summary>
	/// Implementations get the whole RequirementContext and return one yes or no.
	/// </summary>
	bool Evaluate(RequirementContext context);
}
