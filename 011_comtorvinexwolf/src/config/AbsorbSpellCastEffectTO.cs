/*
 * Serialized form of an absorb spell cast effect for protobuf-net, using tags 1 to 7, with every
 * scalar marked IsRequired. newAbilities holds ability ids that AbsorbSpellCastEffect.Populate
 * resolves with GetAbilityById, and absorbEffectPrefab is an asset id resolved on each read.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AbsorbSpellCastEffectTO
	[ProtoContract]
	public class AbsorbSpellCastEffectTO : IExtensible {

		// chains : uint
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public uint chains = 0;

		// addChains : bool
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public bool addChains = false;

		// absorbEffectPrefab : <Asset>?
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string absorbEffectPrefab = "";

		// startingStacks : uint
		[ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public uint startingStacks = 0;

		// maximumStacks : uint
		[ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public uint maximumStacks = 0;

		// newAbilities : Ability*
		[ProtoMember(6, DataFormat = DataFormat.TwosComplement)] 
		public string[] newAbilities = new string[0] {};

		// showStacksInMana : bool
		[ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public bool showStacksInMana = false;

		// ----------- Constructor
		public AbsorbSpellCastEffectTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the lazily created extension holder, so protobuf-net can keep undeclared
			// tags.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Stays null until an unknown field arrives or the holder is requested with
		/// createIfMissing.
		/// </summary>
		private IExtension extensionObject;
	}

}
