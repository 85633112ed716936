using raksha;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Camera state at a tick. All fields are always written.
	/// </summary>
	public class PlayerInputCameraTO : ProtoItem
	{
		public float x;
		public float y;
		public float fov;
		public uint tickCount;

		public PlayerInputCameraTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				x = _input.ReadFloat();
				return;
			case 2:
				y = _input.ReadFloat();
				return;
			case 3:
				fov = _input.ReadFloat();
				return;
			case 4:
				tickCount = _input.ReadUint();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (float)x);
			_output.Write(2, (float)y);
			_output.Write(3, (float)fov);
			_output.Write(4, tickCount);
		}
	}
}
