using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Unit command input. Keys do not follow field order: tag is 1, x is 2, y is 3.
	/// </summary>
	public class PlayerInputCommandUnitTO : ProtoItem
	{
		[DefaultValueAttribute(0f)]
		public float x = 0;
		[DefaultValueAttribute(0f)]
		public float y = 0;
		[DefaultValueAttribute("")]
		public string tag = string.Empty;

		public PlayerInputCommandUnitTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				tag = _input.ReadString();
				return;
			case 2:
				x = _input.ReadFloat();
				return;
			case 3:
				y = _input.ReadFloat();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(tag)) _output.Write(1, tag);
			// Exactly 0f is left out and reads back as 0.
			if(x != 0) _output.Write(2, (float)x);
			if(y != 0) _output.Write(3, (float)y);
		}
	}
}
