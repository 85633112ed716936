using raksha;
using com.torvinex.wolf.config;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Notification preferences, sent as key 1 repeated once per entry.
	/// </summary>
	public class NotificationPrefCollectionTO : ProtoItem
	{
		public NotificationPref[] notifications = new NotificationPref[0];

		public NotificationPrefCollectionTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				{
					// All values under key 1 come back in one array and are cast to the enum one
					// by one. An empty array gives an empty list.
					uint[] items = _input.ReadUints();
					notifications = new NotificationPref[items.Length];
					for(int i = notifications.Length-1; i >= 0; i--)
					{
						notifications[i] = (NotificationPref)items[i];
					}
					// break here acts the same as the return used in the other cases.
					break;
				}
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Nothing is written for a null or empty list, and reading then keeps the empty
			// initial array.
			if(notifications != null && notifications.Length > 0)
			{
				for(int i = 0, len = notifications.Length; i < len; i++)
				{
					_output.Write(1, (uint)notifications[i]);
				}
			}
		}
	}
}
