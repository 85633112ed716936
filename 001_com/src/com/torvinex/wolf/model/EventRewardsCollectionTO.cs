/*
 * Wraps an array of event rewards under key 1. ReadKey reads it as EventRewardTO elements and
 * skips other keys, and Write emits the array whenever it is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
	public class EventRewardsCollectionTO : ProtoItem
	{
		public EventRewardTO[] rewards = new EventRewardTO[0];

		public EventRewardsCollectionTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			if (_key != 1) {
				_input.Skip ();
			} else {
				rewards = (EventRewardTO[])_input.ReadObjects (typeof(EventRewardTO));
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (rewards != null) {
				_output.Write (1, rewards);
			}
		}
	}
}
