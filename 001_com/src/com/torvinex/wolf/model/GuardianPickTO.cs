using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// One guardian pick. clide is always sent; released and attackId only when set.
	/// </summary>
	public class GuardianPickTO : ProtoItem
	{
		public string clide = string.Empty;
		[DefaultValueAttribute(false)]
		public bool released = false;
		[DefaultValueAttribute("")]
		public string attackId = string.Empty;

		public GuardianPickTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				clide = _input.ReadString();
				return;
			case 2:
				released = _input.ReadBool();
				return;
			case 3:
				attackId = _input.ReadString();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, clide);
			// false is the default, so only true goes on the wire.
			if(released) _output.Write(2, released);
			if(!string.IsNullOrEmpty(attackId)) _output.Write(3, attackId);
		}
	}
}
