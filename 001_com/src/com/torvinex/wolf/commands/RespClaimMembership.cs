/*
 * Carries an alliance, its member list, contests and event scores under keys 2 to 5. Key 1 has no
 * case and goes to Skip like any unknown key. The single AllianceTO comes from ReadObject, and
 * each array comes from ReadObjects cast to its element array type.
 */
using System.ComponentModel;
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespClaimMembership: ProtoItem {
		[DefaultValue(null)]
		public com.torvinex.wolf.model.AllianceTO alliance = null;
		public com.torvinex.wolf.model.AllianceMemberTO[] members = new com.torvinex.wolf.model.AllianceMemberTO[]{};
		public ContestTO[] contests = new ContestTO[]{};
		public EventScoreTO[] eventScore = new EventScoreTO[]{};
	
		public RespClaimMembership():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 2: alliance = (com.torvinex.wolf.model.AllianceTO)_input.ReadObject(typeof(com.torvinex.wolf.model.AllianceTO)); break;
				case 3: members = (com.torvinex.wolf.model.AllianceMemberTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.AllianceMemberTO)); break;
				case 4: contests = (ContestTO[])_input.ReadObjects(typeof(ContestTO)); break;
				case 5: eventScore = (EventScoreTO[])_input.ReadObjects(typeof(EventScoreTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		/// <summary>
		/// Only null values are left out: the alliance is omitted when null, and each array is
		/// written whenever it is not null, empty included.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			if( alliance != null ) _output.Write(2, alliance);
			if( members != null ) _output.Write(3, members);
			if( contests != null ) _output.Write(4, contests);
			if( eventScore != null ) _output.Write(5, eventScore);
		}
		
	}
}
