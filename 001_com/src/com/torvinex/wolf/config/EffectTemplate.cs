/*
 * Describes one effect definition: identifying and stacking strings, a time range, priority and
 * stack count, dispel flags, a large set of optional nested effect objects, and four ids that
 * resolve lazily to an overlay asset, feedback group, asset pool and fusion VFX. ReadKey assigns
 * one field per key through a switch, reading nested parts with ReadObject and casting them to
 * their type. Write walks the same fields in ascending key order and leaves out each value equal
 * to its initial value, which an item built fresh and read back already holds. The four reference
 * getters cache their result and query GameConfig again only when _IsPropertyDirty reports the
 * cache and id out of step.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;
namespace com.torvinex.wolf.config
{
	public class EffectTemplate : RakshaItem
	{
		
			/// <summary>
			/// Null means the effect has no time range; it is written only when set.
			/// </summary>
			[DefaultValue(null)]
		public FloatRange effectTime;
		
			/// <summary>
			/// Priority and stacks go through ReadIntZ and WriteZ rather than the plain integer
			/// calls used by other items, so the read and write sides must keep that pairing.
			/// </summary>
			[DefaultValue(0)]
		public int priority;
		
			[DefaultValue(0)]
		public int stacks;
		/// <summary>
		/// Cache behind the overlay getter, checked against overlay_id on each access.
		/// </summary>
		UnityAsset _overlay = null;
		
		/// <summary>
		/// The two dispel flags are independent and both may be true; each is written only when
		/// true.
		/// </summary>
		[DefaultValue(false)]
		public bool dispelAsBuff;
		
		[DefaultValue(false)]
		public bool dispelAsDebuff;
		
			/// <summary>
			/// From here on, each nested effect field stays null unless its key appears in the
			/// input, and Write leaves out null fields, so any combination of them may be present
			/// at once.
			/// </summary>
			[DefaultValue(null)]
		public TickingEffect tickingEffect;
		
			/// <summary>
			/// The production and receiving modifiers share the DamageModifierEffect type; only
			/// their keys, 0x65 and 0x66, tell them apart.
			/// </summary>
			[DefaultValue(null)]
		public DamageModifierEffect dmgProductionModifier;
		
			[DefaultValue(null)]
		public DamageModifierEffect dmgReceivingModifier;
		
			[DefaultValue(null)]
		public AreaEffect areaEffect;
		
			[DefaultValue(null)]
		public StunEffect stunEffect;
		
			[DefaultValue(null)]
		public SpeedEffect speedEffect;
		
			[DefaultValue(null)]
		public ResistEffect resistEffect;
		
			[DefaultValue(null)]
		public PreferenceEffect preferenceEffect;
		
			[DefaultValue(null)]
		public AbilityOnDestroyEffect abilityOnDestroyEffect;
		
			[DefaultValue(null)]
		public ElementalEffect elementalEffect;
		
			[DefaultValue(null)]
		public TimedAbilityEffect timedAbilityEffect;
		
			[DefaultValue(null)]
		public AbilityOnHealthEffect abilityOnHealthEffect;
		
			[DefaultValue(null)]
		public SwitchOwnerEffect switchOwnerEffect;
		 /// <summary>
		 /// Cache behind the feedbackGroup getter, paired with feedbackGroup_id.
		 /// </summary>
		 FeedbackGroup _feedbackGroup = null;
		
			[DefaultValue(null)]
		public ModifyTagEffect modifyTagEffect;
		
			[DefaultValue(null)]
		public ReflectDmgEffect reflectDmgEffect;
		
			[DefaultValue(null)]
		public SleepingGuardEffect sleepingGuardEffect;
		
			[DefaultValue(null)]
		public DisruptEffect disruptEffect;
		
			[DefaultValue(null)]
		public BombRunnerEffect bombRunnerEffect;
		
			[DefaultValue(null)]
		public BonusHealthEffect bonusHealth;
		/// <summary>
		/// Cache behind the overlayPool getter, paired with overlayPool_id.
		/// </summary>
		AssetPoolConfig _overlayPool = null;
		
			[DefaultValue(null)]
		public AbsorbSpellCastEffect absorbSpellCast;
		
			[DefaultValue(null)]
		public TimeReverserEffect timeReverser;
		
			[DefaultValue(null)]
		public MinHealthEffect minHealth;
		
			[DefaultValue(null)]
		public AverageHealthEffect averageHealth;
		
			[DefaultValue(null)]
		public AbsorbSpellBoost absorbSpellBoost;
		
			[DefaultValue(null)]
		public RangeModifierEffect rangeModifierEffect;
		
			[DefaultValue(null)]
		public SwapPositionEffect swapPositionEffect;
		
			[DefaultValue(null)]
		public AbilityOnEndEffect abilityOnEndEffect;
		
			/// <summary>
			/// A nested EffectByTagEffect refers to further templates only by id, through its own
			/// effect_id list, so templates link to each other by id rather than by holding each
			/// other.
			/// </summary>
			[DefaultValue(null)]
		public EffectByTagEffect effectByTag;
		
			[DefaultValue(null)]
		public ConfuseTargetEffect confuseTargetEffect;
		
			[DefaultValue(null)]
		public RangedTargetingEffect rangedTargetingEffect;
		
			/// <summary>
			/// A plain flag carried under key 0x84 and written only when true.
			/// </summary>
			[DefaultValue(false)]
		public bool stopAfterAttack;
		/// <summary>
		/// Cache behind the fusionOverlay getter, paired with fusionOverlay_id.
		/// </summary>
		VfxFusionTemplate _fusionOverlay = null;
		
		/// <summary>
		/// Empty by default and left out of the output while empty.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;
		
		/// <summary>
		/// stackKey, resistibleType and soundKey are stored exactly as read; nothing in this class
		/// interprets them.
		/// </summary>
		[DefaultValue("")]
		public string stackKey = string.Empty;
		
		[DefaultValue("")]
		public string resistibleType = string.Empty;
		
		[DefaultValue("")]
		public string soundKey = string.Empty;
		
		/// <summary>
		/// The four *_id strings are lookup keys. The matching getters below pass them to
		/// GameConfig, and after one changes, the next getter call resolves again if
		/// _IsPropertyDirty detects the mismatch.
		/// </summary>
		[DefaultValue("")]
		public string overlay_id = string.Empty;
		
		[DefaultValue("")]
		public string feedbackGroup_id = string.Empty;
		
		[DefaultValue("")]
		public string overlayPool_id = string.Empty;
		
		[DefaultValue("")]
		public string fusionOverlay_id = string.Empty;
		
		/// <summary>
		/// Fields keep their initializers, so each string id starts as string.Empty and each nested
		/// effect as null.
		/// </summary>
		public EffectTemplate():base()
		{
		}
		
		/// <summary>
		/// Forwards root to the RakshaItem base; the getters below obtain GameConfig through GetDb,
		/// inherited from that base.
		/// </summary>
		public EffectTemplate(RakshaRoot root):base(root)
		{
		}
		
		/// <summary>
		/// JsonIgnore keeps the resolved asset out of JSON output; only overlay_id is serialized
		/// for it.
		/// </summary>
		[JsonIgnore]
		public UnityAsset overlay
		{
			get
			{
				// _IsPropertyDirty receives both the cached asset and the current overlay_id, so a
				// lookup happens only when that check reports them out of step, not on every
				// access.
				if (this._IsPropertyDirty(this._overlay, this.overlay_id))
				{
					// Whatever GetUnityAssetById returns, null included, is stored and returned.
					this._overlay = this.GetDb<GameConfig>().GetUnityAssetById(this.overlay_id);
				}
				return this._overlay;
			}
		}
		[JsonIgnore]
		public FeedbackGroup feedbackGroup
		{
			get
			{
				// Same caching rule as overlay, resolved with GetFeedbackGroupById.
				if (this._IsPropertyDirty(this._feedbackGroup, this.feedbackGroup_id))
				{
					this._feedbackGroup = this.GetDb<GameConfig>().GetFeedbackGroupById(this.feedbackGroup_id);
				}
				return this._feedbackGroup;
			}
		}
		[JsonIgnore]
		public AssetPoolConfig overlayPool
		{
			get
			{
				// Pools resolve through GetPoolById, again only when the dirty check fires.
				if (this._IsPropertyDirty(this._overlayPool, this.overlayPool_id))
				{
					this._overlayPool = this.GetDb<GameConfig>().GetPoolById(this.overlayPool_id);
				}
				return this._overlayPool;
			}
		}
		[JsonIgnore]
		public VfxFusionTemplate fusionOverlay
		{
			get
			{
				// Fusion overlays resolve through GetVfxFusionById under the same dirty check.
				if (this._IsPropertyDirty(this._fusionOverlay, this.fusionOverlay_id))
				{
					this._fusionOverlay = this.GetDb<GameConfig>().GetVfxFusionById(this.fusionOverlay_id);
				}
				return this._fusionOverlay;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Each case assigns exactly one field, so a key seen twice keeps the later value. Keys
			// with no case go to Skip and change nothing.
			switch (_key)
                    {
                    case 0x1: {
                        this.id = _input.ReadString();
                        break;
                    }
                    
                    case 0x3: {
                        // ReadObject returns an object; the cast throws InvalidCastException if
                        // the value returned is not a FloatRange.
                        this.effectTime = (FloatRange) _input.ReadObject(typeof(FloatRange));
                        break;
                    }
                    
                    case 0x4: {
                        // Must stay paired with WriteZ for key 0x4 in Write.
                        this.priority = _input.ReadIntZ();
                        break;
                    }
                    
                    case 0x5: {
                        // Paired with WriteZ for key 0x5. A zero stack count is never written and
                        // reads back as the initial 0.
                        this.stacks = _input.ReadIntZ();
                        break;
                    }
                    
                    case 0x6: {
                        this.stackKey = _input.ReadString();
                        break;
                    }
                    
                    case 0x7: {
                        this.resistibleType = _input.ReadString();
                        break;
                    }
                    
                    case 0x8: {
                        this.soundKey = _input.ReadString();
                        break;
                    }
                    
                    case 0x14: {
                        // Setting overlay_id here does not touch _overlay; the overlay getter
                        // brings the two into line later.
                        this.overlay_id = _input.ReadString();
                        break;
                    }
                    
                    case 0x15: {
                        // The ReadBool result is stored directly. Only true values are ever
                        // written, so false arrives by absence.
                        this.dispelAsBuff = _input.ReadBool();
                        break;
                    }
                    
                    case 0x16: {
                        this.dispelAsDebuff = _input.ReadBool();
                        break;
                    }
                    
                    case 0x64: {
                        // Keys 0x64 to 0x85 are contiguous and each is used once. Most hold nested
                        // objects, parsed by ReadObject with the field's own type; the exceptions
                        // are three id strings and one boolean.
                        this.tickingEffect = (TickingEffect) _input.ReadObject(typeof(TickingEffect));
                        break;
                    }
                    
                    case 0x65: {
                        // This key has the same type as 0x66, so swapping the two keys would swap
                        // the production and receiving modifiers without any error.
                        this.dmgProductionModifier = (DamageModifierEffect) _input.ReadObject(typeof(DamageModifierEffect));
                        break;
                    }
                    
                    case 0x66: {
                        this.dmgReceivingModifier = (DamageModifierEffect) _input.ReadObject(typeof(DamageModifierEffect));
                        break;
                    }
                    
                    case 0x67: {
                        this.areaEffect = (AreaEffect) _input.ReadObject(typeof(AreaEffect));
                        break;
                    }
                    
                    case 0x68: {
                        this.stunEffect = (StunEffect) _input.ReadObject(typeof(StunEffect));
                        break;
                    }
                    
                    case 0x69: {
                        this.speedEffect = (SpeedEffect) _input.ReadObject(typeof(SpeedEffect));
                        break;
                    }
                    
                    case 0x6a: {
                        this.resistEffect = (ResistEffect) _input.ReadObject(typeof(ResistEffect));
                        break;
                    }
                    
                    case 0x6b: {
                        this.preferenceEffect = (PreferenceEffect) _input.ReadObject(typeof(PreferenceEffect));
                        break;
                    }
                    
                    case 0x6c: {
                        this.abilityOnDestroyEffect = (AbilityOnDestroyEffect) _input.ReadObject(typeof(AbilityOnDestroyEffect));
                        break;
                    }
                    
                    case 0x6d: {
                        this.elementalEffect = (ElementalEffect) _input.ReadObject(typeof(ElementalEffect));
                        break;
                    }
                    
                    case 0x6e: {
                        this.timedAbilityEffect = (TimedAbilityEffect) _input.ReadObject(typeof(TimedAbilityEffect));
                        break;
                    }
                    
                    case 0x6f: {
                        this.abilityOnHealthEffect = (AbilityOnHealthEffect) _input.ReadObject(typeof(AbilityOnHealthEffect));
                        break;
                    }
                    
                    case 0x70: {
                        this.switchOwnerEffect = (SwitchOwnerEffect) _input.ReadObject(typeof(SwitchOwnerEffect));
                        break;
                    }
                    
                    case 0x71: {
                        // A plain id string sits among the nested-object keys; it feeds the
                        // feedbackGroup getter.
                        this.feedbackGroup_id = _input.ReadString();
                        break;
                    }
                    
                    case 0x72: {
                        this.modifyTagEffect = (ModifyTagEffect) _input.ReadObject(typeof(ModifyTagEffect));
                        break;
                    }
                    
                    case 0x73: {
                        this.reflectDmgEffect = (ReflectDmgEffect) _input.ReadObject(typeof(ReflectDmgEffect));
                        break;
                    }
                    
                    case 0x74: {
                        this.sleepingGuardEffect = (SleepingGuardEffect) _input.ReadObject(typeof(SleepingGuardEffect));
                        break;
                    }
                    
                    case 0x75: {
                        this.disruptEffect = (DisruptEffect) _input.ReadObject(typeof(DisruptEffect));
                        break;
                    }
                    
                    case 0x76: {
                        this.bombRunnerEffect = (BombRunnerEffect) _input.ReadObject(typeof(BombRunnerEffect));
                        break;
                    }
                    
                    case 0x77: {
                        this.bonusHealth = (BonusHealthEffect) _input.ReadObject(typeof(BonusHealthEffect));
                        break;
                    }
                    
                    case 0x78: {
                        // The pool id for the overlayPool getter, read as a string like the other
                        // ids.
                        this.overlayPool_id = _input.ReadString();
                        break;
                    }
                    
                    case 0x79: {
                        this.absorbSpellCast = (AbsorbSpellCastEffect) _input.ReadObject(typeof(AbsorbSpellCastEffect));
                        break;
                    }
                    
                    case 0x7a: {
                        this.timeReverser = (TimeReverserEffect) _input.ReadObject(typeof(TimeReverserEffect));
                        break;
                    }
                    
                    case 0x7b: {
                        this.minHealth = (MinHealthEffect) _input.ReadObject(typeof(MinHealthEffect));
                        break;
                    }
                    
                    case 0x7c: {
                        this.averageHealth = (AverageHealthEffect) _input.ReadObject(typeof(AverageHealthEffect));
                        break;
                    }
                    
                    case 0x7d: {
                        this.absorbSpellBoost = (AbsorbSpellBoost) _input.ReadObject(typeof(AbsorbSpellBoost));
                        break;
                    }
                    
                    case 0x7e: {
                        this.rangeModifierEffect = (RangeModifierEffect) _input.ReadObject(typeof(RangeModifierEffect));
                        break;
                    }
                    
                    case 0x7f: {
                        this.swapPositionEffect = (SwapPositionEffect) _input.ReadObject(typeof(SwapPositionEffect));
                        break;
                    }
                    
                    case 0x80: {
                        this.abilityOnEndEffect = (AbilityOnEndEffect) _input.ReadObject(typeof(AbilityOnEndEffect));
                        break;
                    }
                    
                    case 0x81: {
                        // Parsed as a full EffectByTagEffect, whose own ReadKey fills its id and
                        // target arrays.
                        this.effectByTag = (EffectByTagEffect) _input.ReadObject(typeof(EffectByTagEffect));
                        break;
                    }
                    
                    case 0x82: {
                        this.confuseTargetEffect = (ConfuseTargetEffect) _input.ReadObject(typeof(ConfuseTargetEffect));
                        break;
                    }
                    
                    case 0x83: {
                        this.rangedTargetingEffect = (RangedTargetingEffect) _input.ReadObject(typeof(RangedTargetingEffect));
                        break;
                    }
                    
                    case 0x84: {
                        // A boolean at a high key number, decoded with ReadBool like the dispel
                        // flags.
                        this.stopAfterAttack = _input.ReadBool();
                        break;
                    }
                    
                    case 0x85: {
                        // The last key handled; fusionOverlay_id feeds the fusionOverlay getter.
                        this.fusionOverlay_id = _input.ReadString();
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
				// Fields are emitted in ascending key order. For example, an item with stacks 2
				// and every other field at its initial value writes only key 0x5, through WriteZ.
				if (!string.IsNullOrEmpty(this.id))
                    {
                        _output.Write(0x1, this.id);
                    }
                    // Nested values are guarded only by a null check; a non-null object is written
                    // whatever its contents.
                    if (this.effectTime != null)
                    {
                        _output.Write(0x3,  this.effectTime);
                    }
                    // Zero is skipped because a freshly constructed item already holds 0, so
                    // reading the output back gives the same value.
                    if (this.priority != (int) (0))
                    {
                        _output.WriteZ(0x4, this.priority);
                    }
                    if (this.stacks != (int) (0))
                    {
                        _output.WriteZ(0x5, this.stacks);
                    }
                    // Strings use IsNullOrEmpty, so a null string and an empty string are both
                    // left out.
                    if (!string.IsNullOrEmpty(this.stackKey))
                    {
                        _output.Write(0x6, this.stackKey);
                    }
                    if (!string.IsNullOrEmpty(this.resistibleType))
                    {
                        _output.Write(0x7, this.resistibleType);
                    }
                    if (!string.IsNullOrEmpty(this.soundKey))
                    {
                        _output.Write(0x8, this.soundKey);
                    }
                    if (!string.IsNullOrEmpty(this.overlay_id))
                    {
                        _output.Write(0x14, this.overlay_id);
                    }
                    // Comparing with false means that only true flags add any output.
                    if (this.dispelAsBuff != false)
                    {
                        _output.Write(0x15, this.dispelAsBuff);
                    }
                    if (this.dispelAsDebuff != false)
                    {
                        _output.Write(0x16, this.dispelAsDebuff);
                    }
                    // Each nested effect below is written under the same key its ReadKey case
                    // reads, so a key change must be made in both places.
                    if (this.tickingEffect != null)
                    {
                        _output.Write(0x64,  this.tickingEffect);
                    }
                    if (this.dmgProductionModifier != null)
                    {
                        _output.Write(0x65,  this.dmgProductionModifier);
                    }
                    // The receiving modifier goes under 0x66, separate from the production
                    // modifier at 0x65.
                    if (this.dmgReceivingModifier != null)
                    {
                        _output.Write(0x66,  this.dmgReceivingModifier);
                    }
                    if (this.areaEffect != null)
                    {
                        _output.Write(0x67,  this.areaEffect);
                    }
                    if (this.stunEffect != null)
                    {
                        _output.Write(0x68,  this.stunEffect);
                    }
                    if (this.speedEffect != null)
                    {
                        _output.Write(0x69,  this.speedEffect);
                    }
                    if (this.resistEffect != null)
                    {
                        _output.Write(0x6a,  this.resistEffect);
                    }
                    if (this.preferenceEffect != null)
                    {
                        _output.Write(0x6b,  this.preferenceEffect);
                    }
                    if (this.abilityOnDestroyEffect != null)
                    {
                        _output.Write(0x6c,  this.abilityOnDestroyEffect);
                    }
                    if (this.elementalEffect != null)
                    {
                        _output.Write(0x6d,  this.elementalEffect);
                    }
                    if (this.timedAbilityEffect != null)
                    {
                        _output.Write(0x6e,  this.timedAbilityEffect);
                    }
                    if (this.abilityOnHealthEffect != null)
                    {
                        _output.Write(0x6f,  this.abilityOnHealthEffect);
                    }
                    if (this.switchOwnerEffect != null)
                    {
                        _output.Write(0x70,  this.switchOwnerEffect);
                    }
                    // Written between 0x70 and 0x72, which keeps the key sequence ascending.
                    if (!string.IsNullOrEmpty(this.feedbackGroup_id))
                    {
                        _output.Write(0x71, this.feedbackGroup_id);
                    }
                    if (this.modifyTagEffect != null)
                    {
                        _output.Write(0x72,  this.modifyTagEffect);
                    }
                    if (this.reflectDmgEffect != null)
                    {
                        _output.Write(0x73,  this.reflectDmgEffect);
                    }
                    if (this.sleepingGuardEffect != null)
                    {
                        _output.Write(0x74,  this.sleepingGuardEffect);
                    }
                    if (this.disruptEffect != null)
                    {
                        _output.Write(0x75,  this.disruptEffect);
                    }
                    if (this.bombRunnerEffect != null)
                    {
                        _output.Write(0x76,  this.bombRunnerEffect);
                    }
                    if (this.bonusHealth != null)
                    {
                        _output.Write(0x77,  this.bonusHealth);
                    }
                    // The pool id at 0x78 follows the same empty-string rule as the other ids.
                    if (!string.IsNullOrEmpty(this.overlayPool_id))
                    {
                        _output.Write(0x78, this.overlayPool_id);
                    }
                    // Keys 0x79 to 0x83 are all nested objects, guarded only by null checks.
                    if (this.absorbSpellCast != null)
                    {
                        _output.Write(0x79,  this.absorbSpellCast);
                    }
                    if (this.timeReverser != null)
                    {
                        _output.Write(0x7a,  this.timeReverser);
                    }
                    if (this.minHealth != null)
                    {
                        _output.Write(0x7b,  this.minHealth);
                    }
                    if (this.averageHealth != null)
                    {
                        _output.Write(0x7c,  this.averageHealth);
                    }
                    if (this.absorbSpellBoost != null)
                    {
                        _output.Write(0x7d,  this.absorbSpellBoost);
                    }
                    if (this.rangeModifierEffect != null)
                    {
                        _output.Write(0x7e,  this.rangeModifierEffect);
                    }
                    if (this.swapPositionEffect != null)
                    {
                        _output.Write(0x7f,  this.swapPositionEffect);
                    }
                    if (this.abilityOnEndEffect != null)
                    {
                        _output.Write(0x80,  this.abilityOnEndEffect);
                    }
                    // The nested EffectByTagEffect passes its string arrays to Write even when
                    // they are empty.
                    if (this.effectByTag != null)
                    {
                        _output.Write(0x81,  this.effectByTag);
                    }
                    if (this.confuseTargetEffect != null)
                    {
                        _output.Write(0x82,  this.confuseTargetEffect);
                    }
                    if (this.rangedTargetingEffect != null)
                    {
                        _output.Write(0x83,  this.rangedTargetingEffect);
                    }
                    // Left out when false, like the dispel flags.
                    if (this.stopAfterAttack != false)
                    {
                        _output.Write(0x84, this.stopAfterAttack);
                    }
                    // The final field; key 0x85 is the highest key this item writes or reads.
                    if (!string.IsNullOrEmpty(this.fusionOverlay_id))
                    {
                        _output.Write(0x85, this.fusionOverlay_id);
                    }
		}
	}
}
