//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message starting a craft: a recipe id, a start time and the id of the alchemy
	/// workshop building, on keys 1 to 3.
	/// </summary>
	public class ReqStartCrafting
		 : ProtoItem
	{
		public string recipeId = string.Empty;
		public long startTime = 0;
		public int alchemyWorkshopBuildingId = 0;
		
		public ReqStartCrafting()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.recipeId = _input.ReadString();
					break;
				case 2:
					// startTime is read as a long with ReadLong and written back as Int64, so the
					// full 64-bit value is kept.
					this.startTime = _input.ReadLong();
					break;
				case 3:
					this.alchemyWorkshopBuildingId = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// All three keys are written every time, including a zero start time or a zero
			// building id.
			_output.Write(1, this.recipeId);
			_output.Write(2, (Int64)this.startTime);
			_output.Write(3, (Int32)this.alchemyWorkshopBuildingId);
		}
	}
}
