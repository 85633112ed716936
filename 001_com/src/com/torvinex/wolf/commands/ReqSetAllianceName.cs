//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Alliance rename. Key 1 is always written, so an empty name is sent as an empty string.
	/// </summary>
	public class ReqSetAllianceName
		 : ProtoItem
	{
		public string name = string.Empty;
		
		public ReqSetAllianceName()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.name = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.name);
		}
	}
}
