//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message carrying one PersonalFlag object on key 1, which Write leaves out when the
	/// flag is null.
	/// </summary>
	public class ReqSetPersonalFlag
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.PersonalFlag flag = null;
		
		public ReqSetPersonalFlag()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// ReadObject builds the nested flag for the PersonalFlag type and the result
					// is cast; no other key is assigned.
					this.flag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// A null flag yields an empty message.
			if (this.flag != null)
			{
				_output.Write(1, this.flag);
			}
		}
	}
}
