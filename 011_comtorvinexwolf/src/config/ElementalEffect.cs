using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of ElementalEffect stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Resolves the mana-related effect and ability id lists into shared templates.
	/// </summary>
	public class ElementalEffect
	{
		protected GameConfig root;
		public ElementalEffectTO elementalEffectTO;
		public EffectTemplate[] fullManaEffect;
		public AbilityTemplate[] fullManaDeathAbility;
		public AbilityTemplate[] normalManaDeathAbility;
		public float manaRange
		{
			get { return elementalEffectTO.manaRange; }
		}

		public uint maxMana
		{
			get { return elementalEffectTO.maxMana; }
		}

		public float dmgIncreaseMultiplier
		{
			get { return elementalEffectTO.dmgIncreaseMultiplier; }
		}

		public float speedIncreaseMultiplier
		{
			get { return elementalEffectTO.speedIncreaseMultiplier; }
		}

		protected ElementalEffect(GameConfig root, ElementalEffectTO elementalEffectTO)
		{
			this.root = root;
			this.elementalEffectTO = elementalEffectTO;
		}

		public static ElementalEffect CreateStub(GameConfig root, ElementalEffectTO elementalEffectTO)
		{
			return new ElementalEffect(root, elementalEffectTO);
		}

		public void Populate(ElementalEffectTO elementalEffectTO)
		{
			this.elementalEffectTO = elementalEffectTO;
			// A list that is null leaves its array unassigned (null), while an empty list yields
			// an empty array. Callers must handle both cases.
			var fullManaEffectIds = elementalEffectTO.fullManaEffect;
			if(fullManaEffectIds != null) 
			{
				var len = fullManaEffectIds.Length;
				this.fullManaEffect = new EffectTemplate[len];
				for(int i=0; i<len;++i)
				{
					// Whatever the lookup returns for an unknown id is stored as is, so one slot
					// can hold a missing entry while the array length still matches the id count.
					this.fullManaEffect[i] = root.GetEffectById(fullManaEffectIds[i]);
				}
			}
			var fullManaDeathAbilityIds = elementalEffectTO.fullManaDeathAbility;
			if(fullManaDeathAbilityIds != null) 
			{
				var len = fullManaDeathAbilityIds.Length;
				this.fullManaDeathAbility = new AbilityTemplate[len];
				for(int i=0; i<len;++i)
				{
					this.fullManaDeathAbility[i] = root.GetAbilityById(fullManaDeathAbilityIds[i]);
				}
			}
			var normalManaDeathAbilityIds = elementalEffectTO.normalManaDeathAbility;
			if(normalManaDeathAbilityIds != null) 
			{
				var len = normalManaDeathAbilityIds.Length;
				this.normalManaDeathAbility = new AbilityTemplate[len];
				for(int i=0; i<len;++i)
				{
					this.normalManaDeathAbility[i] = root.GetAbilityById(normalManaDeathAbilityIds[i]);
				}
			}
		}
	}
#endif

	[ProtoContract(Name=@"ElementalEffectTO")]
	public class ElementalEffectTO : IExtensible
	{
		private IExtension extensionObject = null;
		/// <summary>
		/// FixedSize writes the float as 4 bytes, and changing the DataFormat breaks reading
		/// existing data.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"manaRange", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float manaRange = 0f;

		/// <summary>
		/// Unsigned, so it can never go negative. A zero value is the same as an absent one.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"maxMana", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint maxMana = 0u;

		[ProtoMember(3, IsRequired = false, Name=@"dmgIncreaseMultiplier", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float dmgIncreaseMultiplier = 0f;

		[ProtoMember(4, IsRequired = false, Name=@"speedIncreaseMultiplier", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float speedIncreaseMultiplier = 0f;

		[ProtoMember(5, IsRequired = false, Name=@"fullManaEffect", DataFormat = DataFormat.Default)]
		public string[] fullManaEffect = new string[0];

		[ProtoMember(6, IsRequired = false, Name=@"fullManaDeathAbility", DataFormat = DataFormat.Default)]
		public string[] fullManaDeathAbility = new string[0];

		[ProtoMember(7, IsRequired = false, Name=@"normalManaDeathAbility", DataFormat = DataFormat.Default)]
		public string[] normalManaDeathAbility = new string[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
