/*
 * Holds the friend list under key 1 and the time of the last refresh under key 2. Write emits the
 * list whenever it is not null and the time only when it is non-zero, so a zero time is left out
 * of the output.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
	public class FriendsCollectionTO : ProtoItem
	{
		[DefaultValue(0)]
		public long lastRefreshTime;
		public FriendTO[] friends = new FriendTO[0];

		public FriendsCollectionTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				friends = (FriendTO[])_input.ReadObjects (typeof(FriendTO));
				break;
			case 2:
				lastRefreshTime = _input.ReadLong ();
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (friends != null) {
				_output.Write (1, friends);
			}

			if (lastRefreshTime != 0L) {
				_output.Write (2, lastRefreshTime);
			}
		}
	}
}
