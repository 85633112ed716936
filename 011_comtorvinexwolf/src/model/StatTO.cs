using ProtoBuf;

// TO for item of StatsByTimeTO
// Keeps name of stat and value of stat
// Serialized version of stat.StatsOverTime.StatOverTime class
namespace com.torvinex.wolf.model
{
	/// <summary>
	/// One named stat value inside a time slot; id is required, so serializing with a null id
	/// fails.
	/// </summary>
	[ProtoContract]
	public class StatTO : IExtensible
	{
		// stat id
		[ProtoMember(1, IsRequired = true)]
		public string id;

		// value of this stat
		[ProtoMember(2)]
		public int value = 0;

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		/// <summary>
		/// Holds unknown fields read from newer data so they survive re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
