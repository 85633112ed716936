//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Message sent to register a device. Both fields are written every time, including when they
	/// are empty, and unknown keys read back are skipped.
	/// </summary>
	public class ReqRegisterDevice
		 : ProtoItem
	{
		public string deviceToken = string.Empty;
		public string deviceType = string.Empty;
		
		public ReqRegisterDevice()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.deviceToken = _input.ReadString();
					break;
				case 2:
					this.deviceType = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Keys 1 and 2 must match the ReadKey cases. Renumbering them breaks the exchange with
			// the other side.
			_output.Write(1, this.deviceToken);
			_output.Write(2, this.deviceType);
		}
	}
}
