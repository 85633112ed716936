/*
 * Carries three strings, clide, contestNodeId and contestId, under keys 1 to 3. Write skips each
 * one that is null or empty, and ReadKey assigns a field only when its key arrives, so a skipped
 * field reads back as empty.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqVisitPlayer: ProtoItem {
		[DefaultValue("")]
		public string clide = string.Empty;
		[DefaultValue("")]
		public string contestNodeId = string.Empty;
		[DefaultValue("")]
		public string contestId = string.Empty;
	
		public ReqVisitPlayer():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: clide = _input.ReadString(); break;
				case 2: contestNodeId = _input.ReadString(); break;
				case 3: contestId = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(clide) ) _output.Write(1, clide);
			if( !string.IsNullOrEmpty(contestNodeId) ) _output.Write(2, contestNodeId);
			if( !string.IsNullOrEmpty(contestId) ) _output.Write(3, contestId);
		}
		
	}
}
