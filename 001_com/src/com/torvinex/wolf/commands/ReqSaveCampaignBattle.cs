//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message whose only content is a BattleResultTO named battleLog, carried on key 1.
	/// </summary>
	public class ReqSaveCampaignBattle
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.model.BattleResultTO battleLog = null;
		
		public ReqSaveCampaignBattle()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// ReadObject builds the nested result for BattleResultTO; any key other than 1
					// goes to Skip.
					this.battleLog = (com.torvinex.wolf.model.BattleResultTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleResultTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// When battleLog is null, Write emits no keys at all, and a reader leaves the field
			// null.
			if (this.battleLog != null)
			{
				_output.Write(1, this.battleLog);
			}
		}
	}
}
