/*
 * Carries a client version string and two long times. Key numbers do not follow field order: the
 * confirmed time is key 1, the dismissed time key 2 and the version key 3. Write drops zero times
 * and an empty version, which then read back as their initial values.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateRateGame: ProtoItem {
		[DefaultValue("")]
		public string rateGameClientVersion = string.Empty;
		[DefaultValue(0L)]
		public long rateGameConfirmedTime;
		[DefaultValue(0L)]
		public long rateGameDismissedTime;
	
		public ReqUpdateRateGame():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: rateGameConfirmedTime = _input.ReadLong(); break;
				case 2: rateGameDismissedTime = _input.ReadLong(); break;
				case 3: rateGameClientVersion = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( rateGameConfirmedTime != 0 ) _output.Write(1, rateGameConfirmedTime);
			if( rateGameDismissedTime != 0 ) _output.Write(2, rateGameDismissedTime);
			if( !string.IsNullOrEmpty(rateGameClientVersion) ) _output.Write(3, rateGameClientVersion);
		}
		
	}
}
