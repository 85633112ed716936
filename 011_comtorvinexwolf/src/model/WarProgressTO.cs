/*
 * Protobuf wrapper listing war progress items and the contest id they belong to; the item array
 * starts empty and the id defaults to empty.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class WarProgressTO : IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public WarProgressItemTO[] warProgressItems = new WarProgressItemTO[]{};
		[ProtoMember(2)]
		public string associatedContestId = "";
		
		// Needed to implement IExtensible interface
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
