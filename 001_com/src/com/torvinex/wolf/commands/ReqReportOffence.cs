//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message reporting an offence: a reason enum plus an optional clide, alliance id and
	/// NotificationTO, each tied to a fixed key from 1 to 4.
	/// </summary>
	public class ReqReportOffence
		 : ProtoItem
	{
		public ReportReason reason = ReportReason.ReportReasonUnknown;
		[System.ComponentModel.DefaultValue(null)] 
		public NotificationTO reportedMessage = null;
		[System.ComponentModel.DefaultValue("")] 
		public string clide = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string allianceId = string.Empty;
		
		public ReqReportOffence()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.reason = (ReportReason)(int)_input.ReadUint();
					break;
				case 2:
					this.clide = _input.ReadString();
					break;
				case 3:
					this.allianceId = _input.ReadString();
					break;
				case 4:
					// reportedMessage is declared second but uses key 4, so the key numbers, not
					// the field order, decide the mapping.
					this.reportedMessage = (NotificationTO)_input.ReadObject(typeof(NotificationTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// The reason is always written, even at ReportReasonUnknown, while the other three
			// keys are skipped when empty or null.
			_output.Write(1, (UInt32)this.reason);
			// IsNullOrEmpty treats null and an empty string alike; either one leaves key 2 out,
			// and a reader keeps string.Empty.
			if (!string.IsNullOrEmpty(this.clide))
			{
				_output.Write(2, this.clide);
			}
			if (!string.IsNullOrEmpty(this.allianceId))
			{
				_output.Write(3, this.allianceId);
			}
			if (this.reportedMessage != null)
			{
				_output.Write(4, this.reportedMessage);
			}
		}
	}
}
