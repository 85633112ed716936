//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message setting mithril on a building: a building id, a mithril data id and a
	/// mithril level on keys 1, 2 and 3, all written every time.
	/// </summary>
	public class ReqSetBuildingMithril
		 : ProtoItem
	{
		public int buildingId = 0;
		public int mithrilLevel = 0;
		public string mithrilDataId = string.Empty;
		
		public ReqSetBuildingMithril()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.buildingId = _input.ReadInt();
					break;
				case 2:
					// Key 2 holds mithrilDataId and key 3 holds mithrilLevel, the reverse of the
					// order in which the fields are declared.
					this.mithrilDataId = _input.ReadString();
					break;
				case 3:
					this.mithrilLevel = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// No field is skipped here, so a zero id or level and an empty data id are still sent.
			_output.Write(1, (Int32)this.buildingId);
			_output.Write(2, this.mithrilDataId);
			_output.Write(3, (Int32)this.mithrilLevel);
		}
	}
}
