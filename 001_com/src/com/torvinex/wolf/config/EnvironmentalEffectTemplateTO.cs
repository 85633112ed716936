/*
 * Describes a spawnable effect as a prefab name, a spawn chance and a list of further templates of
 * the same type, so templates form a tree that protobuf-net reads and writes recursively under
 * keys 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An effect a canvas spawns around the world, with the chance and the effects it spawns in turn.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"EnvironmentalEffectTemplateTO")]
	public partial class EnvironmentalEffectTemplateTO : IExtensible
	{
		private IExtension extensionObject;

		public EnvironmentalEffectTemplateTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vfxPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string vfxPrefab = "";

		/// <summary>
		/// The chance is a ZigZag int. A value of 0 matches the DefaultValue and is left off the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"spawnChance", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int spawnChance = 0;

		/// <summary>
		/// Each entry is a full template with its own sub-list, so nesting depth is limited only by
		/// the data. The list starts empty, never null, and protobuf-net appends decoded entries to
		/// it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"subEnvironmentalEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EnvironmentalEffectTemplateTO> subEnvironmentalEffects = new List<EnvironmentalEffectTemplateTO>();
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
