using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Building move holding the old and new coordinates. All five fields are always written, so 0
	/// is sent explicitly.
	/// </summary>
	public class MoveBuildingTO : ProtoItem
	{
		public uint id;
		public float previousX;
		public float previousY;
		public float newX;
		public float newY;

		public MoveBuildingTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				id = _input.ReadUint();
				return;
			case 2:
				previousX = _input.ReadFloat();
				return;
			case 3:
				previousY = _input.ReadFloat();
				return;
			case 4:
				newX = _input.ReadFloat();
				return;
			case 5:
				newY = _input.ReadFloat();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			_output.Write(2, (float)previousX);
			_output.Write(3, (float)previousY);
			_output.Write(4, (float)newX);
			_output.Write(5, (float)newY);
		}
	}
}
