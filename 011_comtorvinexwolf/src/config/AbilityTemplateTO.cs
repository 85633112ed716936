/*
 * Carries one ability template as a protobuf-net contract, with each public field bound to a fixed
 * ProtoMember number. The floats use FixedSize encoding and the integer, enum and bool fields use
 * TwosComplement varints. Fields marked IsRequired are written even when they hold their default,
 * so a reader always gets chance, castTime, cooldown and the other scalars. Links to other config
 * objects are plain string ids (effects, spawnTroops, spawnProjectiles, childAbilities,
 * castOverlay, castOverlayPool, feedbackGroup), which AbilityTemplate turns into objects through
 * GameConfig lookups. Nested messages (range, areaRange, damage, stats) are wrapped in their own
 * runtime objects by AbilityTemplate.Populate. The tag numbers are each field's wire identity, so
 * renumbering one stops data written under the old number from being read into it.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AbilityTemplateTO
	[ProtoContract]
	public class AbilityTemplateTO : IExtensible {

		// ----------- Properties

		// id : String
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string id;

		// chance : Number [0..1]
		[ProtoMember(10, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float chance = 1f;

		// targets : AbilityTargets+
		[ProtoMember(11, DataFormat = DataFormat.TwosComplement)] 
		public AbilityTargets[] targets = new AbilityTargets[0] {};

		// castTime : Number
		[ProtoMember(12, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float castTime = 0f;

		// postCastTime : Number
		[ProtoMember(13, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float postCastTime = 0f;

		// cooldown : Number
		[ProtoMember(20, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float cooldown = 0f;

		// range : FloatRange?
		[ProtoMember(21)] 
		public FloatRangeTO range = null;

		// areaRange : FloatRange?
		[ProtoMember(22)] 
		public FloatRangeTO areaRange = null;

		// preferences : String*
		[ProtoMember(23, DataFormat = DataFormat.TwosComplement)] 
		public string[] preferences = new string[0] {};

		// tags : AbilityTags*
		[ProtoMember(24, DataFormat = DataFormat.TwosComplement)] 
		public AbilityTag[] tags = new AbilityTag[0] {};

		// stats : EntityStat*
		[ProtoMember(30, DataFormat = DataFormat.TwosComplement)] 
		public EntityStatTO[] stats = new EntityStatTO[0] {};

		// extensions : object*
		[ProtoMember(31, DataFormat = DataFormat.TwosComplement)] 
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0] {};

		// resistibleType : String = ""
		[ProtoMember(32, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string resistibleType = "";

		// maxTargets : uint = 0
		[ProtoMember(33, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public uint maxTargets = 0;

		// troopAnimation : AbilityAnimationType = "attack"
		[ProtoMember(40, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public AbilityAnimationType troopAnimation = AbilityAnimationType.Attack;

		// manaBar : ManaBarMode = "none"
		[ProtoMember(41, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public ManaBarMode manaBar = ManaBarMode.None;
		
		// soundKey : String = ""
		[ProtoMember(42, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string soundKey = "";

		// castOverlay : <Asset>? = ""
		[ProtoMember(43, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string castOverlay = "";

		// castOverlayPool : <Pool>? = ""
		[ProtoMember(44, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string castOverlayPool = "";

		// targetableFlags : String*
		[ProtoMember(45, DataFormat = DataFormat.TwosComplement)] 
		public string[] targetableFlags = new string[0] {};

		// notTargetableFlags : String*
		[ProtoMember(46, DataFormat = DataFormat.TwosComplement)] 
		public string[] notTargetableFlags = new string[0] {};

		// damage : DamageInfo?
		[ProtoMember(47)] 
		public DamageInfoTO damage = null;

		// effects : Effect*
		[ProtoMember(50, DataFormat = DataFormat.TwosComplement)] 
		public string[] effects = new string[0] {};

		// spawnTroops : Troop*
		[ProtoMember(51, DataFormat = DataFormat.TwosComplement)] 
		public string[] spawnTroops = new string[0] {};

		// spawnProjectiles : Projectile*
		[ProtoMember(52, DataFormat = DataFormat.TwosComplement)] 
		public string[] spawnProjectiles = new string[0] {};

		// spawnDistance : Number = 0
		[ProtoMember(55, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float spawnDistance = 0f;

		// childAbilities : Ability*
		[ProtoMember(56, DataFormat = DataFormat.TwosComplement)] 
		public string[] childAbilities = new string[0] {};

		// projectileHeight : Number = 0
		[ProtoMember(57, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public float projectileHeight = 0f;

		// feedbackGroup : FeedbackGroup? = "default"
		[ProtoMember(60, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string feedbackGroup = "default";

		// triggerCommand : String = ""
		[ProtoMember(61, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string triggerCommand = "";

		// ----------- Constructor
		public AbilityTemplateTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Satisfies IExtensible for protobuf-net. The helper returns the object held in
			// extensionObject, and creates one through the ref argument only when createIfMissing
			// is true. Tags the contract does not declare are therefore kept and can be written
			// back out.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Per-instance store for undeclared fields. It stays null until protobuf-net asks for it
		/// with createIfMissing set, and it is private, so only the explicit interface method
		/// reaches it.
		/// </summary>
		private IExtension extensionObject;
	}

}
