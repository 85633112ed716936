/*
 * Logical operators; And is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum RequirementOperator
	{
		And = 0,
		Or = 1,
		Not = 2,
		RequirementOperatorUnused3 = 3,
		RequirementOperatorUnused4 = 4,
	}
}
