/*
 * Top-level war progress: an array of WarProgressItemTO under key 1 and the associated contest id
 * under key 2. Write skips a null array and an empty id, so a reader keeps the empty-array and
 * empty-string initializers.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.model
{
	public class WarProgressTO : ProtoItem
	{
		public WarProgressItemTO[] warProgressItems = new WarProgressItemTO[0];
		
		[DefaultValue("")]
		public string associatedContestId = string.Empty;

		#region ProtoItem interface
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					warProgressItems = (WarProgressItemTO[])_input.ReadObjects(typeof(WarProgressItemTO));
					break;
				case 2:
					associatedContestId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (warProgressItems != null) _output.Write(1, warProgressItems);

			if(!string.IsNullOrEmpty(associatedContestId)) _output.Write(2, associatedContestId);
		}
		#endregion
	}
}
