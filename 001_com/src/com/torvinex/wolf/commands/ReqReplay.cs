//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message holding a replay id, an attack clide and a battle type on keys 1 to 3,
	/// decoded one key at a time by ReadKey and encoded by Write.
	/// </summary>
	public class ReqReplay
		 : ProtoItem
	{
		public string replayId = string.Empty;
		public string attackClide = string.Empty;
		[System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTPvP)] 
		public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTPvP;
		
		public ReqReplay()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.replayId = _input.ReadString();
					break;
				case 2:
					this.attackClide = _input.ReadString();
					break;
				case 3:
					// The unsigned value is cast through int to the enum, mirroring the UInt32
					// cast in Write, so a stored value of 2 reads back as 2.
					this.battleType = (com.torvinex.wolf.config.BattleType)(int)_input.ReadUint();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.replayId);
			_output.Write(2, this.attackClide);
			// Key 3 is left out when battleType is BTPvP, the value the field starts with, so a
			// reader that never sees key 3 keeps BTPvP.
			if (this.battleType != com.torvinex.wolf.config.BattleType.BTPvP)
			{
				_output.Write(3, (UInt32)this.battleType);
			}
		}
	}
}
