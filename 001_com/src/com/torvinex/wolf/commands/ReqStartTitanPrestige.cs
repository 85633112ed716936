//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a titan id and a prestige start time, both written on every call to
	/// Write.
	/// </summary>
	public class ReqStartTitanPrestige
		 : ProtoItem
	{
		public string titanId = string.Empty;
		public long prestigeStartTime = 0;
		
		public ReqStartTitanPrestige()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.titanId = _input.ReadString();
					break;
				case 2:
					// The start time is read with ReadLong into a long, and Write casts it to
					// Int64 to match.
					this.prestigeStartTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.titanId);
			// Unlike an optional time, a value of 0 is still written here.
			_output.Write(2, (Int64)this.prestigeStartTime);
		}
	}
}
