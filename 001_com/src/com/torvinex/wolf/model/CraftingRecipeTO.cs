/*
 * Tracks one crafting recipe run under keys 1 to 5: the recipe id, start and completion times, the
 * workshop building id and the crafted count. Every field is optional, because Write emits each
 * one only when it is non-empty or non-zero. A new object therefore writes nothing, and reading
 * that back gives the same zero and empty values.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class CraftingRecipeTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long startTime;
		[DefaultValue(0L)]
		public long completedTime;
		[DefaultValue(0L)]
		public long alchemyWorkshopBuildingId;
		[DefaultValue(0)]
		public int craftedCount;
		[DefaultValue("")]
		public string recipeId = string.Empty;

		public CraftingRecipeTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				recipeId = _input.ReadString ();
				break;
			case 2:
				startTime = _input.ReadLong ();
				break;
			case 3:
				completedTime = _input.ReadLong ();
				break;
			case 4:
				alchemyWorkshopBuildingId = _input.ReadLong ();
				break;
			case 5:
				craftedCount = _input.ReadInt ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty (recipeId)) {
				_output.Write (1, recipeId);
			}

			if (startTime != 0L) {
				_output.Write (2, startTime);
			}

			if (completedTime != 0L) {
				_output.Write (3, completedTime);
			}

			if (alchemyWorkshopBuildingId != 0L) {
				_output.Write (4, alchemyWorkshopBuildingId);
			}

			if (craftedCount != 0) {
				_output.Write (5, craftedCount);
			}
		}
	}
}
