/*
 * Declares a protobuf-net message of shared entity data: integers, floats, strings, two optional
 * ResourceTO costs, string lists and a list of EntityStatTO entries. Each field is optional,
 * starts at its declared default and is omitted on write while it still equals that default, so
 * absent and default read alike. A tag number, not the field name or order, identifies a field on
 * the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// What building, troop and projectile templates share: stats, costs, upgrade and abilities.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityTemplateTO")]
	public partial class EntityTemplateTO : IExtensible
	{
		private IExtension extensionObject;

		public EntityTemplateTO() {}

		/// <summary>
		/// ZigZag encoding maps signed values to unsigned ones, for example -1 to 1 and 1 to 2, so
		/// small negative numbers take one byte instead of the ten a plain varint needs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int hp = 0;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float speed = 0f;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"physicalRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float physicalRadius = 0f;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upgradePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string upgradePath = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int level = 0;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"upgradeSecs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int upgradeSecs = 0;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string requirement = "";

		/// <summary>
		/// Stays null unless tag 8 is present; unlike the string and list fields it has no empty
		/// placeholder, so readers must check for null before use, as with extraCost.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ResourceTO cost = null;

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

		/// <summary>
		/// Lists start empty rather than null, and decoded items are appended to them, so a list
		/// field missing from the input stays empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> tags = new List<string>();

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EntityStatTO> stats = new List<EntityStatTO>();

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description = "";

		/// <summary>
		/// Floats use FixedSize, four bytes each, regardless of value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"threat", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float threat = 0f;

		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"specialityText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string specialityText = "";

		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"soundKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string soundKey = "";

		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string prefab = "";

		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"extraCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ResourceTO extraCost = null;

		/// <summary>
		/// Tags from 100 onward hold string lists; renumbering any tag would make existing encoded
		/// data decode into the wrong field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"passiveEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> passiveEffects = new List<string>();

		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> abilities = new List<string>();

		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"abilitiesOnDestroy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> abilitiesOnDestroy = new List<string>();

		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"feedbackLayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string feedbackLayer = "";
		/// <summary>
		/// Returns the holder for unrecognised fields, created on first need when createIfMissing
		/// is true, so unknown tags survive a decode and re-encode.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
