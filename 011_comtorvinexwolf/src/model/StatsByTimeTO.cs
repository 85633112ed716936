using ProtoBuf;

// TO for item of StatsByTime collection
// Keeps collection of stats per time slot
namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Wire contract for one time slot; tag numbers are the serialized identity, so renumbering
	/// breaks stored data.
	/// </summary>
	[ProtoContract]
	public class StatsByTimeTO : IExtensible
	{
		// timestamp of this time slot
		// i.e. start of this time slot
		[ProtoMember(1, IsRequired = true)]
		public long time;

		// stat list
		[ProtoMember(2)]
		public StatTO[] stat = new StatTO[] {};

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		/// <summary>
		/// Keeps fields with unknown tags so a round trip through older code does not drop them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
