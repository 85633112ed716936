//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Building sale. The building ID is always written, and zero is written too.
	/// </summary>
	public class ReqSellBuilding
		 : ProtoItem
	{
		public int buildingId = 0;
		
		public ReqSellBuilding()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.buildingId = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, (Int32)this.buildingId);
		}
	}
}
