//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Contest start. The template ID is always written as key 1, including when empty.
	/// </summary>
	public class ReqStartContest
		 : ProtoItem
	{
		public string contestTemplateId = string.Empty;
		
		public ReqStartContest()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.contestTemplateId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.contestTemplateId);
		}
	}
}
