using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Owned boost count. id and count are always written, even when empty or zero.
	/// </summary>
	public class OwnedBoostTO : ProtoItem
	{
		public string id = string.Empty;
		public int count;

		public OwnedBoostTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				id = _input.ReadString();
				return;
			case 2:
				count = _input.ReadInt();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			_output.Write(2, count);
		}
	}
}
