//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Recruitment message. The player ID and the text are both always written, even when empty.
	/// </summary>
	public class ReqSendRecruitmentMessage
		 : ProtoItem
	{
		public string clide = string.Empty;
		public string message = string.Empty;
		
		public ReqSendRecruitmentMessage()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.clide = _input.ReadString();
					break;
				case 2:
					this.message = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.clide);
			_output.Write(2, this.message);
		}
	}
}
