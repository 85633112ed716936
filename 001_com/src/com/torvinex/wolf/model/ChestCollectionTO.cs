/*
 * Wraps a string array of chest ids under key 1. Unlike the wrappers of object arrays, Write
 * passes the array on without checking it for null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class ChestCollectionTO : ProtoItem
	{
		public string[] chestIds = new string[0];

		public ChestCollectionTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				chestIds = _input.ReadStrings ();
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, chestIds);
		}
	}
}
