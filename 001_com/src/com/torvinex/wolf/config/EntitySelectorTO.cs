/*
 * Declares a protobuf-net message of three optional fields: two strings under tags 1 and 2 and a
 * nested BuildingSelectorTO under tag 5. Unrecognised tags are kept through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Picks an entity of the world by its id, its template id or a building selector.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EntitySelectorTO")]
	public partial class EntitySelectorTO : IExtensible
	{
		private IExtension extensionObject;

		public EntitySelectorTO() {}

		/// <summary>
		/// Empty string is both the initial and the declared default, so protobuf-net omits it on
		/// write when empty, and a reader cannot tell unset from empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string entityId = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string templateId = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BuildingSelectorTO building = null;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
