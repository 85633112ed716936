using ProtoBuf;

// TO for item of TimelineStatuses
// Keeps timeline id and timeline status
// Serialized version of TimelineData.Status class 
namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class TimelineStatusTO : IExtensible
	{
		/// <summary>
		/// Values serialize by number, so members must not be reordered or inserted before
		/// Finished.
		/// </summary>
		public enum Status
		{
			Inactive, 
			Countdown,
			InProgress,
			Cooldown,
			Finished
		}

		// timeline id
		[ProtoMember(1, IsRequired = true)]
		public string timelineId;

		// status of this timeline
		[ProtoMember(2, IsRequired = true)]
		public Status status;

		/// <summary>
		/// Meaning depends on the current timeline step; zero when unset.
		/// </summary>
		[ProtoMember(3)]
		public long stepStartTime;

		/// <summary>
		/// Empty string when no step is recorded.
		/// </summary>
		[ProtoMember(4)]
		public string timelineStepId = "";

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
