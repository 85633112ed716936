/*
 * Carries a ChallengeStatus under key 1 and an available time under key 2. The status is written
 * every time, Unknown included, while the time is written only when non-zero.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespChallengeToContest: ProtoItem {
		public RespChallengeToContest.ChallengeStatus status = RespChallengeToContest.ChallengeStatus.Unknown;
		[DefaultValue(0L)]
		public long availableTime = 0;
	
		public RespChallengeToContest():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: status = (RespChallengeToContest.ChallengeStatus)_input.ReadUint(); break;
				case 2: availableTime = _input.ReadLong(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, (uint)status);
			if( availableTime != 0 ) _output.Write(2, availableTime);
		}
		
		/// <summary>
		/// Status values run from 0 to 4 and travel as their uint cast.
		/// </summary>
		public enum ChallengeStatus: int {
			Unknown = 0,
			Ok = 1,
			TargetAlreadyInContest = 2,
			AlreadyInContest = 3,
			NotAllowed = 4,
		}
	}
}
