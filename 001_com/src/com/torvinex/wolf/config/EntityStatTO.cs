/*
 * Declares a protobuf-net message for one stat entry: text fields, two floats, a type enum, two
 * flags and a list of nested entries of the same type, so entries form a tree of any depth. Each
 * field is optional and starts at its declared default, which protobuf-net leaves out when
 * writing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One stat line shown for an entity, with its sub-stats.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityStatTO")]
	public partial class EntityStatTO : IExtensible
	{
		private IExtension extensionObject;

		public EntityStatTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon = "";

		/// <summary>
		/// FixedSize writes the float as four raw bytes, the normal wire form for a 32-bit float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float value = 0f;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"textValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string textValue = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float maxValue = 0f;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EntityStatType type = default(EntityStatType);

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tooltip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tooltip = "";

		/// <summary>
		/// Starts as an empty list rather than null, so code can iterate it without a null check;
		/// when reading, protobuf-net adds decoded entries to this list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"subStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EntityStatTO> subStats = new List<EntityStatTO>();

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"modifiedByEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool modifiedByEffect = false;

		/// <summary>
		/// Defaults to false, and false is omitted from output, so data lacking this tag reads as
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lessIsBetter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool lessIsBetter = false;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
