/*
 * Defines a protobuf-net request message carrying one optional ProfileExtraTO as field 1, with an
 * extension store that keeps unknown fields read during deserialization.
 */
using com.torvinex.wolf.model;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	/**
	 * Sent by the developer with the information to be updated
	 */
	
	[ProtoContract(Name=@"ReqUpdateProfileExtra")]
	public class ReqUpdateProfileExtra : IExtensible
	{
		#region Variables
		/// <summary>
		/// Field number 1 is the wire identity, so changing it breaks compatibility with peers; a
		/// null value is left out when serialized.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"profileExtra", DataFormat = DataFormat.Default)]
		public ProfileExtraTO profileExtra = null;
		#endregion
		
		# region IExtensible
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			// Extensible creates the extension store lazily, only when createIfMissing is true, so
			// extensionObject can stay null.
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
		# endregion

	}
}
