//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message carrying one AllianceFlag object on key 1, left out entirely when null.
	/// </summary>
	public class ReqSetAllianceFlag
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.AllianceFlag flag = null;
		
		public ReqSetAllianceFlag()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// ReadObject builds the AllianceFlag for key 1 and the result is cast back;
					// any other key goes to Skip.
					this.flag = (com.torvinex.wolf.config.AllianceFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.AllianceFlag));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// With flag null, Write emits nothing and the message is empty.
			if (this.flag != null)
			{
				_output.Write(1, this.flag);
			}
		}
	}
}
