//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message wrapping a single BattleResultTO on key 1; both reading and writing deal
	/// only with that object.
	/// </summary>
	public class ReqSaveBattle
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.model.BattleResultTO battleResult = null;
		
		public ReqSaveBattle()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// ReadObject is given the BattleResultTO type and its result is cast to it;
					// all other keys are skipped.
					this.battleResult = (com.torvinex.wolf.model.BattleResultTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleResultTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// When battleResult is null nothing is written, which produces an empty message.
			if (this.battleResult != null)
			{
				_output.Write(1, this.battleResult);
			}
		}
	}
}
