/*
 * Wraps the list of crafting recipe runs under key 1. ReadKey fills it from CraftingRecipeTO
 * elements, and Write leaves it out only when it is null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class CraftingTO : ProtoItem
	{
		public CraftingRecipeTO[] recipes = new CraftingRecipeTO[0];

		public CraftingTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				recipes = (CraftingRecipeTO[])_input.ReadObjects (typeof(CraftingRecipeTO));
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (recipes != null) {
				_output.Write (1, recipes);
			}
		}
	}
}
