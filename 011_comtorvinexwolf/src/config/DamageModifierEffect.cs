using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DamageModifierEffect stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DamageModifierEffect
	{
		/// <summary>
		/// Passed to every id lookup, so references resolve against the configuration that loaded
		/// this effect.
		/// </summary>
		protected GameConfig root;
		public DamageModifierEffectTO	damageModifierEffectTO;

		/// <summary>
		/// Filled only by Populate. It stays null on an instance that has only been created as a
		/// stub.
		/// </summary>
		public AbilityTemplate[]	triggerAbilities;

		protected DamageModifierEffect(GameConfig root, DamageModifierEffectTO damageModifierEffectTO)
		{
			this.root = root;
			this.damageModifierEffectTO = damageModifierEffectTO;
		}

		public bool additive
		{
			get { return damageModifierEffectTO.additive; }
		}

		public float value
		{
			get { return damageModifierEffectTO.value; }
		}

		public string[] damageTypes
		{
			get { return damageModifierEffectTO.damageTypes; }
		}

		public string[] targetTypes
		{
			get { return damageModifierEffectTO.targetTypes; }
		}

		public DamageModifierDirection direction
		{
			get { return damageModifierEffectTO.direction; }
		}

		public float lifeSteal
		{
			get { return damageModifierEffectTO.lifeSteal; }
		}

		/// <summary>
		/// Only wraps the record. Callers must still call Populate, because triggerAbilities is
		/// resolved there and not here.
		/// </summary>
		public static DamageModifierEffect CreateStub(GameConfig root, DamageModifierEffectTO damageModifierEffectTO)
		{
			return new DamageModifierEffect(root, damageModifierEffectTO);
		}
		
		/// <summary>
		/// Replaces the wrapped record and rebuilds triggerAbilities from its ids, in the same
		/// order.
		/// </summary>
		public void Populate(DamageModifierEffectTO damageModifierEffectTO)
		{
			this.damageModifierEffectTO = damageModifierEffectTO;

			// The record getter returns an empty array rather than null, so an empty list gives a
			// zero-length array here, not null.
			string[] _triggerAbilities = damageModifierEffectTO.triggerAbilities;
			if (_triggerAbilities != null)
			{
				int count = _triggerAbilities.Length;
				this.triggerAbilities = new AbilityTemplate[count];
				for (int index = 0; index < count; index++)
				{
					// An id that GetAbilityById cannot match is stored as whatever it returns. The
					// array keeps one slot per listed id.
					this.triggerAbilities[index] = root.GetAbilityById(_triggerAbilities[index]);
				}
			}
		}
	}
#endif

	[global::System.Serializable, ProtoContract(Name = @"DamageModifierEffectTO")]
	public partial class DamageModifierEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DamageModifierEffectTO()
		{
		}
		
		private bool _additive = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"additive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
		public bool additive
		{
			get { return _additive; }
			set { _additive = value; }
		}

		private float _value = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
		public float value
		{
			get { return _value; }
			set { _value = value; }
		}

		private readonly global::System.Collections.Generic.List<string> _damageTypes = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(3, Name=@"damageTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] damageTypes
		{
			// Each get builds a new array, so editing the result does not change the record. Set
			// with the whole array instead.
			get { return (_damageTypes.Count > 0)? _damageTypes.ToArray() : new string[0]; }
			// AddRange throws on null. Assign an empty array to clear the list.
			set { _damageTypes.Clear(); _damageTypes.AddRange(value); }
		}

		private readonly global::System.Collections.Generic.List<string> _targetTypes = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(4, Name=@"targetTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] targetTypes
		{
			get { return (_targetTypes.Count > 0)? _targetTypes.ToArray() : new string[0]; }
			set { _targetTypes.Clear(); _targetTypes.AddRange(value); }
		}

		/// <summary>
		/// An absent field reads as DamageOnly, not as the enum's zero value.
		/// </summary>
		private DamageModifierDirection _direction = DamageModifierDirection.DamageOnly;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(DamageModifierDirection.DamageOnly)]
		public DamageModifierDirection direction
		{
			get { return _direction; }
			set { _direction = value; }
		}
		private float _lifeSteal = default(float);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lifeSteal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
		public float lifeSteal
		{
			get { return _lifeSteal; }
			set { _lifeSteal = value; }
		}
		private readonly global::System.Collections.Generic.List<string> _triggerAbilities = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(7, Name=@"triggerAbilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] triggerAbilities
		{
			get { return (_triggerAbilities.Count > 0)? _triggerAbilities.ToArray() : new string[0]; }
			set { _triggerAbilities.Clear(); _triggerAbilities.AddRange(value); }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
