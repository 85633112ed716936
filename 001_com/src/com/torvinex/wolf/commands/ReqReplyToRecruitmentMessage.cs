//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message holding an accept flag on key 1 and an optional NotificationTO on key 2.
	/// </summary>
	public class ReqReplyToRecruitmentMessage
		 : ProtoItem
	{
		public bool accept = false;
		[System.ComponentModel.DefaultValue(null)] 
		public NotificationTO notification = null;
		
		public ReqReplyToRecruitmentMessage()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.accept = _input.ReadBool();
					break;
				case 2:
					// ReadObject builds the nested object for the NotificationTO type, and the
					// result is cast back to it.
					this.notification = (NotificationTO)_input.ReadObject(typeof(NotificationTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.accept);
			// A null notification means key 2 is not written at all, so a reader that never sees
			// key 2 leaves the field at its null initializer.
			if (this.notification != null)
			{
				_output.Write(2, this.notification);
			}
		}
	}
}
