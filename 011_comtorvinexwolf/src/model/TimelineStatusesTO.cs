using ProtoBuf;

// TO for TimelineStatus collection
// Keeps collection of timeline statuses per user
namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Wrapper so a user's statuses serialize as one message; an empty array writes no entries.
	/// </summary>
	[ProtoContract]
	public class TimelineStatusesTO : IExtensible
	{
		// status list
		[ProtoMember(1)]
		public TimelineStatusTO[] statuses = new TimelineStatusTO[] {};

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		/// <summary>
		/// Preserves unknown fields during round trips.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
