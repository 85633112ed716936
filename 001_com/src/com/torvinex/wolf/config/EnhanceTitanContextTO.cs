/*
 * Declares a protobuf-net message holding one optional field under tag 1, a BooleanOrDontCare that
 * starts at that type's default value.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Context of the titan enhance screen, for requirements that test it.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EnhanceTitanContextTO")]
	public partial class EnhanceTitanContextTO : IExtensible
	{
		private IExtension extensionObject;

		public EnhanceTitanContextTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canClickEnhance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BooleanOrDontCare canClickEnhance = default(BooleanOrDontCare);
		/// <summary>
		/// Lets protobuf-net store fields with unrecognised tags, creating the holder lazily, so a
		/// read-then-write round trip keeps them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
