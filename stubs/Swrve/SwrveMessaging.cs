// Stand-in for the Swrve SDK's in-app message types (Swrve.Messaging), named by the tree's listener interfaces; no campaign is ever downloaded, so no message exists.
namespace Swrve.Messaging
{
	public class SwrveButton
	{
		public string Name;
		public SwrveActionType ActionType;
	}

	public class SwrveMessageFormat
	{
		public string Name;
		public SwrveOrientation Orientation;
	}

	public class SwrveMessage
	{
		public int Id;
		public string Name;
	}
}
