using System.ComponentModel;
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of EffectTemplate stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Wraps a serialized effect record and exposes each optional sub-effect as a resolved object.
	/// Sub-effects stay null until Populate runs, so a stub built by CreateStub answers only the
	/// pass-through properties.
	/// </summary>
	public class EffectTemplate
	{
		private FloatRange _effectTime;
		private TickingEffect _tickingEffect;
		private DamageModifierEffect _dmgProductionModifier;
		private DamageModifierEffect _dmgReceivingModifier;
		private AreaEffect _areaEffect;
		private StunEffect _stunEffect;
		private SpeedEffect _speedEffect;
		private ResistEffect _resistEffect;
		private PreferenceEffect _preferenceEffect;
		private AbilityOnDestroyEffect _abilityOnDestroyEffect;
		private ElementalEffect _elementalEffect;
		private TimedAbilityEffect _timedAbilityEffect;
		private AbilityOnHealthEffect _abilityOnHealthEffect;
		private SwitchOwnerEffect _switchOwnerEffect;
		private ModifyTagEffect _modifyTagEffect;
		private ReflectDmgEffect _reflectDmgEffect;
		private SleepingGuardEffect _sleepingGuardEffect;
		private DisruptEffect _disruptEffect;
		private BombRunnerEffect _bombRunnerEffect;
		private BonusHealthEffect _bonusHealth;
		private AbsorbSpellCastEffect _absorbSpellCast;
		private TimeReverserEffect _timeReverser;
		private MinHealthEffect _minHealth;
		private AverageHealthEffect _averageHealth;
		/// <summary>
		/// Shared configuration used to look up assets, pools, feedback groups and the sub-effects'
		/// own references by id.
		/// </summary>
		protected GameConfig root;
		/// <summary>
		/// Public and replaced on every Populate call, so the pass-through properties always read
		/// the most recently supplied record.
		/// </summary>
		public EffectTemplateTO effectTemplateTO;
		public string id
		{
			get { return effectTemplateTO.id; }
		}

		public int priority
		{
			get { return effectTemplateTO.priority; }
		}

		public int stacks
		{
			get { return effectTemplateTO.stacks; }
		}

		public string stackKey
		{
			get { return effectTemplateTO.stackKey; }
		}

		public string resistibleType
		{
			get { return effectTemplateTO.resistibleType; }
		}

		public string soundKey
		{
			get { return effectTemplateTO.soundKey; }
		}

		/// <summary>
		/// Null when the record carried no effect time or Populate has not run yet, even though the
		/// serialized field is marked required.
		/// </summary>
		public FloatRange effectTime
		{
			get { return _effectTime; }
		}

		public UnityAsset overlay
		{
			// The record defaults this id to an empty string rather than null, so an unset overlay
			// still reaches the lookup with an empty id. Only an explicit null short-circuits to
			// the default.
			get { return effectTemplateTO.overlay == null ? default(UnityAsset) : root.GetUnityAssetById(effectTemplateTO.overlay); }
		}

		public AssetPoolConfig overlayPool
		{
			// Same null-only guard as overlay: an empty pool id is still passed to GetPoolById.
			get { return effectTemplateTO.overlayPool == null ? default(AssetPoolConfig) : root.GetPoolById(effectTemplateTO.overlayPool); }
		}

		public FeedbackGroup feedbackGroup
		{
			// Resolved on every read rather than cached, so each access repeats the lookup in the
			// shared configuration.
			get { return effectTemplateTO.feedbackGroup == null ? default(FeedbackGroup) : root.GetFeedbackGroupById(effectTemplateTO.feedbackGroup); }
		}

		/// <summary>
		/// This and the sub-effect properties below are null whenever the matching field was absent
		/// from the record.
		/// </summary>
		public TickingEffect tickingEffect
		{
			get { return _tickingEffect; }
		}

		public DamageModifierEffect dmgProductionModifier
		{
			get { return _dmgProductionModifier; }
		}

		public DamageModifierEffect dmgReceivingModifier
		{
			get { return _dmgReceivingModifier; }
		}

		public AreaEffect areaEffect
		{
			get { return _areaEffect; }
		}

		public StunEffect stunEffect
		{
			get { return _stunEffect; }
		}

		public SpeedEffect speedEffect
		{
			get { return _speedEffect; }
		}

		public ResistEffect resistEffect
		{
			get { return _resistEffect; }
		}

		public PreferenceEffect preferenceEffect
		{
			get { return _preferenceEffect; }
		}

		public AbilityOnDestroyEffect abilityOnDestroyEffect
		{
			get { return _abilityOnDestroyEffect; }
		}

		public ElementalEffect elementalEffect
		{
			get { return _elementalEffect; }
		}

		public TimedAbilityEffect timedAbilityEffect
		{
			get { return _timedAbilityEffect; }
		}

		public AbilityOnHealthEffect abilityOnHealthEffect
		{
			get { return _abilityOnHealthEffect; }
		}

		public SwitchOwnerEffect switchOwnerEffect
		{
			get { return _switchOwnerEffect; }
		}

		public ModifyTagEffect modifyTagEffect
		{
			get { return _modifyTagEffect; }
		}

		public ReflectDmgEffect reflectDmgEffect
		{
			get { return _reflectDmgEffect; }
		}

		public SleepingGuardEffect sleepingGuardEffect
		{
			get { return _sleepingGuardEffect; }
		}

		public DisruptEffect disruptEffect
		{
			get { return _disruptEffect; }
		}

		public BombRunnerEffect bombRunnerEffect
		{
			get { return _bombRunnerEffect; }
		}

		public BonusHealthEffect bonusHealth
		{
			get { return _bonusHealth; }
		}

		public AbsorbSpellCastEffect absorbSpellCast
		{
			get { return _absorbSpellCast; }
		}

		public TimeReverserEffect timeReverser
		{
			get { return _timeReverser; }
		}

		public MinHealthEffect minHealth
		{
			get { return _minHealth; }
		}

		public AverageHealthEffect averageHealth
		{
			get { return _averageHealth; }
		}

		/// <summary>
		/// Protected so instances come only from CreateStub or CreateAndPopulate.
		/// </summary>
		protected EffectTemplate(GameConfig root, EffectTemplateTO effectTemplateTO)
		{
			this.root = root;
			this.effectTemplateTO = effectTemplateTO;
		}

		/// <summary>
		/// Returns an unpopulated template, which lets every template be registered before any of
		/// them resolves references to the others.
		/// </summary>
		public static EffectTemplate CreateStub(GameConfig root, EffectTemplateTO effectTemplateTO)
		{
			return new EffectTemplate(root, effectTemplateTO);
		}

		/// <summary>
		/// Builds and fills in one step. Any effect or ability id it resolves must already be
		/// present in root.
		/// </summary>
		public static EffectTemplate CreateAndPopulate(GameConfig root, EffectTemplateTO effectTemplateTO)
		{
			EffectTemplate effectTemplate = new EffectTemplate(root, effectTemplateTO);
			effectTemplate.Populate(effectTemplateTO);
			return effectTemplate;
		}

		/// <summary>
		/// Runs in two passes. The first pass creates a stub for each sub-effect present in the
		/// record. The second pass populates those stubs, resolving their cross-references through
		/// root.
		/// </summary>
		public void Populate(EffectTemplateTO effectTemplateTO)
		{
			// Fields are only ever set, never cleared. If Populate is called again with a record
			// that lacks a sub-effect, the stub from an earlier call stays in place.
			this.effectTemplateTO = effectTemplateTO;
			if (effectTemplateTO.effectTime != null) _effectTime = FloatRange.CreateStub(root, effectTemplateTO.effectTime);
			if (effectTemplateTO.tickingEffect != null) _tickingEffect = TickingEffect.CreateStub(root, effectTemplateTO.tickingEffect);
			if (effectTemplateTO.dmgProductionModifier != null) _dmgProductionModifier = DamageModifierEffect.CreateStub(root, effectTemplateTO.dmgProductionModifier);
			if (effectTemplateTO.dmgReceivingModifier != null) _dmgReceivingModifier = DamageModifierEffect.CreateStub(root, effectTemplateTO.dmgReceivingModifier);
			if (effectTemplateTO.areaEffect != null) _areaEffect = AreaEffect.CreateStub(root, effectTemplateTO.areaEffect);
			if (effectTemplateTO.stunEffect != null) _stunEffect = StunEffect.CreateStub(root, effectTemplateTO.stunEffect);
			if (effectTemplateTO.speedEffect != null) _speedEffect = SpeedEffect.CreateStub(root, effectTemplateTO.speedEffect);
			if (effectTemplateTO.resistEffect != null) _resistEffect = ResistEffect.CreateStub(root, effectTemplateTO.resistEffect);
			if (effectTemplateTO.preferenceEffect != null) _preferenceEffect = PreferenceEffect.CreateStub(root, effectTemplateTO.preferenceEffect);
			if (effectTemplateTO.abilityOnDestroyEffect != null) _abilityOnDestroyEffect = AbilityOnDestroyEffect.CreateStub(root, effectTemplateTO.abilityOnDestroyEffect);
			if (effectTemplateTO.elementalEffect != null) _elementalEffect = ElementalEffect.CreateStub(root, effectTemplateTO.elementalEffect);
			if (effectTemplateTO.timedAbilityEffect != null) _timedAbilityEffect = TimedAbilityEffect.CreateStub(root, effectTemplateTO.timedAbilityEffect);
			if (effectTemplateTO.abilityOnHealthEffect != null) _abilityOnHealthEffect = AbilityOnHealthEffect.CreateStub(root, effectTemplateTO.abilityOnHealthEffect);
			if (effectTemplateTO.switchOwnerEffect != null) _switchOwnerEffect = SwitchOwnerEffect.CreateStub(root, effectTemplateTO.switchOwnerEffect);
			if (effectTemplateTO.modifyTagEffect != null) _modifyTagEffect = ModifyTagEffect.CreateStub(root, effectTemplateTO.modifyTagEffect);
			if (effectTemplateTO.reflectDmgEffect != null) _reflectDmgEffect = ReflectDmgEffect.CreateStub(root, effectTemplateTO.reflectDmgEffect);
			if (effectTemplateTO.sleepingGuardEffect != null) _sleepingGuardEffect = SleepingGuardEffect.CreateStub(root, effectTemplateTO.sleepingGuardEffect);
			if (effectTemplateTO.disruptEffect != null) _disruptEffect = DisruptEffect.CreateStub(root, effectTemplateTO.disruptEffect);
			if (effectTemplateTO.bombRunnerEffect != null) _bombRunnerEffect = BombRunnerEffect.CreateStub(root, effectTemplateTO.bombRunnerEffect);
			if (effectTemplateTO.bonusHealth != null) _bonusHealth = BonusHealthEffect.CreateStub(root, effectTemplateTO.bonusHealth);
			if (effectTemplateTO.absorbSpellCast != null) _absorbSpellCast = AbsorbSpellCastEffect.CreateStub(root, effectTemplateTO.absorbSpellCast);
			if (effectTemplateTO.timeReverser != null) _timeReverser = TimeReverserEffect.CreateStub(root, effectTemplateTO.timeReverser);
			if (effectTemplateTO.minHealth != null) _minHealth = MinHealthEffect.CreateStub(root, effectTemplateTO.minHealth);
			if (effectTemplateTO.averageHealth != null) _averageHealth = AverageHealthEffect.CreateStub(root, effectTemplateTO.averageHealth);
			// The second pass starts here and runs only after every stub exists. Populate replaces
			// each sub-effect's record with the one from the current effectTemplateTO.
			if (_effectTime != null) _effectTime.Populate(effectTemplateTO.effectTime);
			if (_tickingEffect != null) _tickingEffect.Populate(effectTemplateTO.tickingEffect);
			if (_dmgProductionModifier != null) _dmgProductionModifier.Populate(effectTemplateTO.dmgProductionModifier);
			if (_dmgReceivingModifier != null) _dmgReceivingModifier.Populate(effectTemplateTO.dmgReceivingModifier);
			if (_areaEffect != null) _areaEffect.Populate(effectTemplateTO.areaEffect);
			if (_stunEffect != null) _stunEffect.Populate(effectTemplateTO.stunEffect);
			if (_speedEffect != null) _speedEffect.Populate(effectTemplateTO.speedEffect);
			if (_resistEffect != null) _resistEffect.Populate(effectTemplateTO.resistEffect);
			if (_preferenceEffect != null) _preferenceEffect.Populate(effectTemplateTO.preferenceEffect);
			if (_abilityOnDestroyEffect != null) _abilityOnDestroyEffect.Populate(effectTemplateTO.abilityOnDestroyEffect);
			if (_elementalEffect != null) _elementalEffect.Populate(effectTemplateTO.elementalEffect);
			if (_timedAbilityEffect != null) _timedAbilityEffect.Populate(effectTemplateTO.timedAbilityEffect);
			if (_abilityOnHealthEffect != null) _abilityOnHealthEffect.Populate(effectTemplateTO.abilityOnHealthEffect);
			if (_switchOwnerEffect != null) _switchOwnerEffect.Populate(effectTemplateTO.switchOwnerEffect);
			if (_modifyTagEffect != null) _modifyTagEffect.Populate(effectTemplateTO.modifyTagEffect);
			if (_reflectDmgEffect != null) _reflectDmgEffect.Populate(effectTemplateTO.reflectDmgEffect);
			if (_sleepingGuardEffect != null) _sleepingGuardEffect.Populate(effectTemplateTO.sleepingGuardEffect);
			if (_disruptEffect != null) _disruptEffect.Populate(effectTemplateTO.disruptEffect);
			if (_bombRunnerEffect != null) _bombRunnerEffect.Populate(effectTemplateTO.bombRunnerEffect);
			if (_bonusHealth != null) _bonusHealth.Populate(effectTemplateTO.bonusHealth);
			if (_absorbSpellCast != null) _absorbSpellCast.Populate(effectTemplateTO.absorbSpellCast);
			if (_timeReverser != null) _timeReverser.Populate(effectTemplateTO.timeReverser);
			if (_minHealth != null) _minHealth.Populate(effectTemplateTO.minHealth);
			if (_averageHealth != null) _averageHealth.Populate(effectTemplateTO.averageHealth);
		}
	}
#endif

	/// <summary>
	/// Wire contract: the field numbers are the serialized identity, so renumbering or reusing a
	/// number breaks existing data.
	/// </summary>
	[ProtoContract(Name=@"EffectTemplateTO")]
	public class EffectTemplateTO : IExtensible
	{
		private IExtension extensionObject = null;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id = @"";

		/// <summary>
		/// Required on the wire, yet it still starts as null here. Populate therefore treats a
		/// missing value as "no effect time" instead of failing.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"effectTime", DataFormat = DataFormat.Default)]
		public FloatRangeTO effectTime = null;

		[ProtoMember(3, IsRequired = false, Name=@"priority", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int priority = 0;

		[ProtoMember(4, IsRequired = false, Name=@"stacks", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int stacks = 0;

		[ProtoMember(5, IsRequired = false, Name=@"stackKey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string stackKey = @"";

		[ProtoMember(6, IsRequired = false, Name=@"resistibleType", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string resistibleType = @"";

		[ProtoMember(7, IsRequired = false, Name=@"soundKey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string soundKey = @"";

		/// <summary>
		/// Free-form key/value pairs carried with the record. Nothing in this class reads them.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		[ProtoMember(9, IsRequired = false, Name=@"overlay", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string overlay = @"";

		[ProtoMember(10, IsRequired = false, Name=@"overlayPool", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string overlayPool = @"";

		[ProtoMember(11, IsRequired = false, Name=@"feedbackGroup", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string feedbackGroup = @"";

		[ProtoMember(12, IsRequired = false, Name=@"tickingEffect", DataFormat = DataFormat.Default)]
		public TickingEffectTO tickingEffect = null;

		[ProtoMember(13, IsRequired = false, Name=@"dmgProductionModifier", DataFormat = DataFormat.Default)]
		public DamageModifierEffectTO dmgProductionModifier = null;

		[ProtoMember(14, IsRequired = false, Name=@"dmgReceivingModifier", DataFormat = DataFormat.Default)]
		public DamageModifierEffectTO dmgReceivingModifier = null;

		[ProtoMember(15, IsRequired = false, Name=@"areaEffect", DataFormat = DataFormat.Default)]
		public AreaEffectTO areaEffect = null;

		[ProtoMember(16, IsRequired = false, Name=@"stunEffect", DataFormat = DataFormat.Default)]
		public StunEffectTO stunEffect = null;

		[ProtoMember(17, IsRequired = false, Name=@"speedEffect", DataFormat = DataFormat.Default)]
		public SpeedEffectTO speedEffect = null;

		[ProtoMember(18, IsRequired = false, Name=@"resistEffect", DataFormat = DataFormat.Default)]
		public ResistEffectTO resistEffect = null;

		[ProtoMember(19, IsRequired = false, Name=@"preferenceEffect", DataFormat = DataFormat.Default)]
		public PreferenceEffectTO preferenceEffect = null;

		[ProtoMember(20, IsRequired = false, Name=@"abilityOnDestroyEffect", DataFormat = DataFormat.Default)]
		public AbilityOnDestroyEffectTO abilityOnDestroyEffect = null;

		[ProtoMember(21, IsRequired = false, Name=@"elementalEffect", DataFormat = DataFormat.Default)]
		public ElementalEffectTO elementalEffect = null;

		[ProtoMember(22, IsRequired = false, Name=@"timedAbilityEffect", DataFormat = DataFormat.Default)]
		public TimedAbilityEffectTO timedAbilityEffect = null;

		[ProtoMember(23, IsRequired = false, Name=@"abilityOnHealthEffect", DataFormat = DataFormat.Default)]
		public AbilityOnHealthEffectTO abilityOnHealthEffect = null;

		[ProtoMember(24, IsRequired = false, Name=@"switchOwnerEffect", DataFormat = DataFormat.Default)]
		public SwitchOwnerEffectTO switchOwnerEffect = null;

		[ProtoMember(25, IsRequired = false, Name=@"modifyTagEffect", DataFormat = DataFormat.Default)]
		public ModifyTagEffectTO modifyTagEffect = null;

		[ProtoMember(26, IsRequired = false, Name=@"reflectDmgEffect", DataFormat = DataFormat.Default)]
		public ReflectDmgEffectTO reflectDmgEffect = null;

		[ProtoMember(27, IsRequired = false, Name=@"sleepingGuardEffect", DataFormat = DataFormat.Default)]
		public SleepingGuardEffectTO sleepingGuardEffect = null;

		[ProtoMember(28, IsRequired = false, Name=@"disruptEffect", DataFormat = DataFormat.Default)]
		public DisruptEffectTO disruptEffect = null;

		[ProtoMember(29, IsRequired = false, Name=@"bombRunnerEffect", DataFormat = DataFormat.Default)]
		public BombRunnerEffectTO bombRunnerEffect = null;

		[ProtoMember(30, IsRequired = false, Name=@"bonusHealth", DataFormat = DataFormat.Default)]
		public BonusHealthEffectTO bonusHealth = null;

		[ProtoMember(31, IsRequired = false, Name=@"absorbSpellCast", DataFormat = DataFormat.Default)]
		public AbsorbSpellCastEffectTO absorbSpellCast = null;

		[ProtoMember(32, IsRequired = false, Name=@"timeReverser", DataFormat = DataFormat.Default)]
		public TimeReverserEffectTO timeReverser = null;

		[ProtoMember(33, IsRequired = false, Name=@"minHealth", DataFormat = DataFormat.Default)]
		public MinHealthEffectTO minHealth = null;

		[ProtoMember(34, IsRequired = false, Name=@"averageHealth", DataFormat = DataFormat.Default)]
		public AverageHealthEffectTO averageHealth = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
