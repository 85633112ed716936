using ProtoBuf;

// TO for TroopDonationTO collection
// Keeps collection of troop donations per user (not alliance)
namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Wrapper holding a user's troop donations.
	/// </summary>
	[ProtoContract]
	public class TroopDonationCollectionTO : IExtensible
	{
		// donation list
		[ProtoMember(1)]
		public TroopDonationTO[] donations = new TroopDonationTO[]{};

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
