/*
 * Carries an array of RoosterDataTO under key 1. ReadObjects builds the elements from the given
 * type, and Write sends the array whenever it is not null, empty included.
 */
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateRoosters: ProtoItem {
		public com.torvinex.wolf.model.RoosterDataTO[] roosters = new com.torvinex.wolf.model.RoosterDataTO[]{};
	
		public ReqUpdateRoosters():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: roosters = (com.torvinex.wolf.model.RoosterDataTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.RoosterDataTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( roosters != null ) _output.Write(1, roosters);
		}
		
	}
}
