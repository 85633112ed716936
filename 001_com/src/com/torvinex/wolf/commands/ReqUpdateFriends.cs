/*
 * Carries an array of FacebookFriendTO under key 1, read with ReadObjects and cast to the array
 * type. Write skips only a null array, so an empty one is still passed to Write.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateFriends: ProtoItem {
		public FacebookFriendTO[] facebookFriends = new FacebookFriendTO[]{};
	
		public ReqUpdateFriends():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: facebookFriends = (FacebookFriendTO[])_input.ReadObjects(typeof(FacebookFriendTO)); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( facebookFriends != null ) _output.Write(1, facebookFriends);
		}
		
	}
}
