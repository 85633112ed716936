/*
 * Wraps one BattleSetupTO under key 1, built by ReadObject from the given type. Write omits it
 * when null, and a message without key 1 leaves battleSetup null.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdatePreviousBattleSetup: ProtoItem {
		[DefaultValue(null)]
		public com.torvinex.wolf.model.BattleSetupTO battleSetup = null;
	
		public ReqUpdatePreviousBattleSetup():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: battleSetup = (com.torvinex.wolf.model.BattleSetupTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleSetupTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( battleSetup != null ) _output.Write(1, battleSetup);
		}
		
	}
}
