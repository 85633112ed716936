using ProtoBuf;
using com.torvinex.wolf.config;

// TO for item of TroopDonationCollectionTO
// Keeps Sender Clide, Sender Name, Sender Flag and Troop id
namespace com.torvinex.wolf.model
{
	/// <summary>
	/// One donated troop. Tag 4 is declared before tag 3; order of declaration is irrelevant, only
	/// tag numbers matter on the wire.
	/// </summary>
	[ProtoContract]
	public class TroopDonationTO : IExtensible
	{
		// play clide
		[ProtoMember(1, IsRequired = true)]
		public string senderClide;

		// player name
		[ProtoMember(2, IsRequired = true)]
		public string senderName;

		// Flag of player
		[ProtoMember (4)]
		public PersonalFlagTO senderFlag = null;

		// troop id
		[ProtoMember(3, IsRequired = true)]
		public string troopId;

		// indicates spent donation
		[ProtoMember(5)]
		public bool spent = false;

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
