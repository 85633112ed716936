using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Squad deploy input. squardId uses key 8, and is written only when it is non-zero.
	/// </summary>
	public class PlayerInputDeploySquadTO : ProtoItem
	{
		public float x;
		public float y;
		[DefaultValueAttribute(0)]
		public int squardId = 0;

		public PlayerInputDeploySquadTO ()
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
			case 8:
				squardId = _input.ReadInt();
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
			if(squardId != 0) _output.Write(8, squardId);
		}
	}
}
