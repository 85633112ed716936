using raksha;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// One perk. An empty id or zero expiry is not written and reads back at its default.
	/// </summary>
	public class PerkTO : ProtoItem
	{
		[DefaultValueAttribute("")]
		public string perkId = string.Empty;
		[DefaultValueAttribute(0L)]
		public long expiry = 0;

		public PerkTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				perkId = _input.ReadString();
				return;
			case 2:
				expiry = _input.ReadLong();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(perkId)) _output.Write(1, perkId);
			if(expiry != 0) _output.Write(2, expiry);
		}
	}
}
