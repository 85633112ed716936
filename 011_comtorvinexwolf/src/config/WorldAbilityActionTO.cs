/*
 * Protobuf-net contract for a world ability action: who casts, a point given by x and y, and a
 * list of ability ids. Fields absent from the stream keep the initial values shown.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldAbilityActionTO")]
	public class WorldAbilityActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldAbilityActionTO() {
		}
		
		/// <summary>
		/// TwosComplement writes the enum as a varint; when the field is omitted, caster reads back
		/// as AbilityTargets.Enemy.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="caster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public AbilityTargets caster = AbilityTargets.Enemy;
		
		/// <summary>
		/// FixedSize stores the float as four bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x = 0f;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y = 0f;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] abilities = new string[0];
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
