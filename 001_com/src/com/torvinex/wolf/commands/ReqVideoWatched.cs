/*
 * Carries a battle id, a battle type, a timestamp and a chest id under keys 1 to 4. Write leaves
 * out empty strings and the BTUnknown type but always sends the timestamp, 0 included.
 */
using com.torvinex.wolf.config;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqVideoWatched: ProtoItem {
		[DefaultValue("")]
		public string battleId = string.Empty;
		[DefaultValue(com.torvinex.wolf.config.BattleType.BTUnknown)]
		public com.torvinex.wolf.config.BattleType battleType = com.torvinex.wolf.config.BattleType.BTUnknown;
		public long timeStamp = 0;
		[DefaultValue("")]
		public string chestId = string.Empty;
	
		public ReqVideoWatched():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: battleId = _input.ReadString(); break;
				// The type arrives as an unsigned integer and is cast to BattleType with no range
				// check, so a number with no enum name is kept as it is.
				case 2: battleType = (com.torvinex.wolf.config.BattleType)_input.ReadUint(); break;
				case 3: timeStamp = _input.ReadLong(); break;
				case 4: chestId = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(battleId) ) _output.Write(1, battleId);
			if( battleType != com.torvinex.wolf.config.BattleType.BTUnknown ) _output.Write(2, (uint)battleType);
			_output.Write(3, timeStamp);
			if( !string.IsNullOrEmpty(chestId) ) _output.Write(4, chestId);
		}
		
	}
}
