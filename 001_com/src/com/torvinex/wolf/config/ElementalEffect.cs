/*
 * Holds mana and multiplier numbers plus three id lists that resolve to effect and ability
 * templates. ReadKey sets one field per key. Write emits the numbers only when they are non-zero
 * and always emits the three id arrays. Each array property looks its templates up through
 * GameConfig and keeps the first non-null result.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config
{
	public class ElementalEffect : RakshaItem
	{
		
			[DefaultValue(0f)]
		public float manaRange;
		
			/// <summary>
			/// Unsigned: it is read with ReadUint and written as a uint, so it cannot hold a
			/// negative value.
			/// </summary>
			[DefaultValue(0L)]
		public uint maxMana;
		
			[DefaultValue(0f)]
		public float dmgIncreaseMultiplier;
		
			[DefaultValue(0f)]
		public float speedIncreaseMultiplier;
		/// <summary>
		/// These three caches back the properties below. Each is filled once and then reused, so
		/// reassigning the matching _id array after first access does not change what the property
		/// returns.
		/// </summary>
		EffectTemplate[] _fullManaEffect = null;
		AbilityTemplate[] _fullManaDeathAbility = null;
		AbilityTemplate[] _normalManaDeathAbility = null;
		
		public string[] fullManaEffect_id = new string[0];
		
		public string[] fullManaDeathAbility_id = new string[0];
		
		public string[] normalManaDeathAbility_id = new string[0];
		
		public ElementalEffect():base()
		{
		}
		
		public ElementalEffect(RakshaRoot root):base(root)
		{
		}
		
		[JsonIgnore]
		public EffectTemplate[] fullManaEffect
		{
			get
			{
				// A null cache is the only trigger for a lookup; if GetEffectsList returns null,
				// every access repeats the lookup.
				if (this._fullManaEffect == null)
				{
					this._fullManaEffect = this.GetDb<GameConfig>().GetEffectsList(this.fullManaEffect_id);
				}
				return this._fullManaEffect;
			}
		}
		[JsonIgnore]
		public AbilityTemplate[] fullManaDeathAbility
		{
			get
			{
				if (this._fullManaDeathAbility == null)
				{
					// Same caching as fullManaEffect but resolved through GetAbilitiesList;
					// normalManaDeathAbility follows the same pattern from its own id list.
					this._fullManaDeathAbility = this.GetDb<GameConfig>().GetAbilitiesList(this.fullManaDeathAbility_id);
				}
				return this._fullManaDeathAbility;
			}
		}
		[JsonIgnore]
		public AbilityTemplate[] normalManaDeathAbility
		{
			get
			{
				if (this._normalManaDeathAbility == null)
				{
					this._normalManaDeathAbility = this.GetDb<GameConfig>().GetAbilitiesList(this.normalManaDeathAbility_id);
				}
				return this._normalManaDeathAbility;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
                    {
                    case 0x1: {
                        this.manaRange = _input.ReadFloat();
                        break;
                    }
                    
                    case 0x2: {
                        this.maxMana = _input.ReadUint();
                        break;
                    }
                    
                    case 0x5: {
                        this.dmgIncreaseMultiplier = _input.ReadFloat();
                        break;
                    }
                    
                    case 0x6: {
                        this.speedIncreaseMultiplier = _input.ReadFloat();
                        break;
                    }
                    
                    // Each assignment replaces the whole id array, so if a key appears twice the
                    // later array wins.
                    case 0xa: {
                        this.fullManaEffect_id = _input.ReadStrings();
                        break;
                    }
                    
                    case 0xb: {
                        this.fullManaDeathAbility_id = _input.ReadStrings();
                        break;
                    }
                    
                    case 0xc: {
                        this.normalManaDeathAbility_id = _input.ReadStrings();
                        break;
                    }
                    
                    default: {
                        _input.Skip();
                        break;
                    }
                }
		}
		
		public override void Write(ProtoOutput _output)
		{
				// The comparison with 0f is exact: negative zero equals 0f and is left out, while
				// NaN is unequal to zero and is written.
				if (this.manaRange != (float) (0f))
                    {
                        _output.Write(0x1, this.manaRange);
                    }
                    if (this.maxMana != (uint) (0))
                    {
                        _output.Write(0x2, this.maxMana);
                    }
                    if (this.dmgIncreaseMultiplier != (float) (0f))
                    {
                        _output.Write(0x5, this.dmgIncreaseMultiplier);
                    }
                    if (this.speedIncreaseMultiplier != (float) (0f))
                    {
                        _output.Write(0x6, this.speedIncreaseMultiplier);
                    }
                    // The id arrays are written with no null or empty check, unlike the numeric
                    // fields.
                    _output.Write(0xa, this.fullManaEffect_id);
                    _output.Write(0xb, this.fullManaDeathAbility_id);
                    _output.Write(0xc, this.normalManaDeathAbility_id);
		}
	}
}
