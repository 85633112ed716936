/*
 * Wraps one PlayerToAttackTO under key 1, read through ReadObject with its type. Write sends it
 * only when not null, so a missing key leaves playerToAttack null.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespAttackContestNode: ProtoItem {
		[DefaultValue(null)]
		public PlayerToAttackTO playerToAttack = null;
	
		public RespAttackContestNode():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: playerToAttack = (PlayerToAttackTO)_input.ReadObject(typeof(PlayerToAttackTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( playerToAttack != null ) _output.Write(1, playerToAttack);
		}
		
	}
}
