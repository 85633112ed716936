namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The behavior of an Ability in the client is specified in the Ability Template. The required information includes its top-level category under which it appears in 
	/// the client in the Abilities view and the targeting information.
	/// </summary>
	public class AbilityTemplate {

		/// <summary>
		/// Shared config lookup used to resolve id strings into linked objects; every lookup getter
		/// and Populate goes through it.
		/// </summary>
		protected GameConfig root;

		public AbilityTemplateTO abilityTemplateTO;

		private FloatRange _range = null;

		private FloatRange _areaRange = null;

		public EntityStat[] stats = null;

		private DamageInfo _damage = null;

		// Readable array of EffectTemplates
		public EffectTemplate[] effects = null;

		// Readable array of TroopTemplates
		public TroopTemplate[] spawnTroops = null;

		// Readable array of ProjectileTemplates
		public ProjectileTemplate[] spawnProjectiles = null;

		// Readable array of child AbilityTemplates
		public AbilityTemplate[] childAbilities = null;

		/// <summary>
		/// Construction only stores references. Range, damage, stats and the id-resolved arrays
		/// stay null until Populate runs.
		/// </summary>
		protected AbilityTemplate(GameConfig root, AbilityTemplateTO abilityTemplateTO)
		{
			this.root = root;
			this.abilityTemplateTO = abilityTemplateTO;
		}

		/// <summary>
		/// The unique ID of the item
		/// </summary>
		public string id
		{
			get
			{
				return abilityTemplateTO.id;
			}
		}

		/// <summary>
		/// The chance that the ability fires
		/// </summary>
		public float chance
		{
			get
			{
				return abilityTemplateTO.chance;
			}
		}

		/// <summary>
		/// Targeting rules detailing which objects on the map can receive the effects of the ability and under which conditions
		/// </summary>
		public AbilityTargets[] targets
		{
			get
			{
				return abilityTemplateTO.targets;
			}
		}

		/// <summary>
		/// The time in ms from the start of the attack to when the attack takes effect, which determines the animation the troop will execute when casting the ability, and 
		/// when it moves on to the post-attack idle/recovery animation
		/// </summary>
		public float castTime
		{
			get
			{
				return abilityTemplateTO.castTime;
			}
		}

		public float postCastTime
		{
			get
			{
				return abilityTemplateTO.postCastTime;
			}
		}

		/// <summary>
		/// Time in ms a troop needs to wait after executing the attack to allow it to attack again; use this to provide a counter to very fast attack speeds
		/// </summary>
		public float cooldown
		{
			get
			{
				return abilityTemplateTO.cooldown;
			}
		}

		public FloatRange range
		{
			get
			{
				return _range;
			}
		}

		public FloatRange areaRange
		{
			get
			{
				return _areaRange;
			}
		}

		public string[] preferences
		{
			get
			{
				return abilityTemplateTO.preferences;
			}
		}

		public AbilityTag[] tags
		{
			get
			{
				return abilityTemplateTO.tags;
			}
		}

		public string resistibleType
		{
			get
			{
				return abilityTemplateTO.resistibleType;
			}
		}

		public uint maxTargets
		{
			get
			{
				return abilityTemplateTO.maxTargets;
			}
		}

		public AbilityAnimationType troopAnimation
		{
			get
			{
				return abilityTemplateTO.troopAnimation;
			}
		}

		public ManaBarMode manaBar
		{
			get
			{
				return abilityTemplateTO.manaBar;
			}
		}
		
		public string soundKey
		{
			get
			{
				return abilityTemplateTO.soundKey;
			}
		}
		
		public UnityAsset castOverlay
		{
			get
			{
				// Only a null id is treated as absent. The default empty string still goes to
				// GetUnityAssetById, so what comes back for "" is up to that lookup.
				return abilityTemplateTO.castOverlay == null ? null : root.GetUnityAssetById(abilityTemplateTO.castOverlay);
			}
		}
		
		public AssetPoolConfig castOverlayPool
		{
			get
			{
				// Same rule as castOverlay: only null skips the pool lookup, and an empty id is
				// still passed through.
				return abilityTemplateTO.castOverlayPool == null ? null : root.GetPoolById(abilityTemplateTO.castOverlayPool);
			}
		}

		public string[] targetableFlags
		{
			get
			{
				return abilityTemplateTO.targetableFlags;
			}
		}

		public string[] notTargetableFlags
		{
			get
			{
				return abilityTemplateTO.notTargetableFlags;
			}
		}

		public float spawnDistance
		{
			get
			{
				return abilityTemplateTO.spawnDistance;
			}
		}

		public float projectileHeight
		{
			get
			{
				return abilityTemplateTO.projectileHeight;
			}
		}

		/// <summary>
		/// The command that is triggered when ability executes
		/// </summary>
		public string triggerCommand
		{
			get
			{
				return abilityTemplateTO.triggerCommand;
			}
		}

		public DamageInfo damage
		{
			get
			{
				return _damage;
			}
		}

		public FeedbackGroup feedbackGroup
		{
			get
			{
				// The transfer object defaults this id to "default", so an unset field still
				// resolves to a group rather than returning null.
				return abilityTemplateTO.feedbackGroup == null ? null : root.GetFeedbackGroupById(abilityTemplateTO.feedbackGroup);
			}
		}

		/// <summary>
		/// Returns an unpopulated wrapper. Callers must run Populate before reading range, damage,
		/// stats or the resolved arrays.
		/// </summary>
		public static AbilityTemplate CreateStub(GameConfig root, AbilityTemplateTO abilityTemplateTO)
		{
			return new AbilityTemplate(root, abilityTemplateTO);
		}
	
		/// <summary>
		/// Replaces the stored record, so a second call re-derives every wrapper from the new data.
		/// Arrays whose source is null keep their previous contents.
		/// </summary>
		public void Populate(AbilityTemplateTO abilityTemplateTO)
		{
			this.abilityTemplateTO = abilityTemplateTO;

			// Stubs for range, areaRange and damage are created first and filled in afterwards. If
			// a source is null, the old wrapper from an earlier Populate stays in place.
			if(abilityTemplateTO.range != null) _range = FloatRange.CreateStub(root, abilityTemplateTO.range);

			if(abilityTemplateTO.areaRange != null) _areaRange = FloatRange.CreateStub(root, abilityTemplateTO.areaRange);

			// ----------- Populating stats
			EntityStatTO[] stats_list = abilityTemplateTO.stats;
			// An empty source array gives an empty result array, not null. Each stat is built and
			// populated in the same step.
			if(stats_list != null)
			{
				uint stats_count = (uint)stats_list.Length;
				stats = new EntityStat[stats_count];
				for(int stats_i = 0; stats_i < stats_count; stats_i++)
				{
					stats[stats_i] = EntityStat.CreateAndPopulate(root, stats_list[stats_i]);
				}
			}
			if(abilityTemplateTO.damage != null) _damage = DamageInfo.CreateStub(root, abilityTemplateTO.damage);

			if(_range != null) _range.Populate(abilityTemplateTO.range);

			if(_areaRange != null) _areaRange.Populate(abilityTemplateTO.areaRange);

			if(_damage != null) _damage.Populate(abilityTemplateTO.damage);

			// Makes reference lists from tokens

			string[] effects_list = abilityTemplateTO.effects;
			// The effect, troop, projectile and child-ability arrays hold only ids. Each is
			// resolved through root, so the targets must already be registered there. One array
			// slot is filled per id, in the same order.
			if(effects_list != null)
			{
				uint effects_count = (uint)effects_list.Length;
				effects = new EffectTemplate[effects_count];
				for(int effects_i = 0; effects_i < effects_count; effects_i++)
				{
					effects[effects_i] = root.GetEffectById(effects_list[effects_i]);
				}
			}
			string[] spawnTroops_list = abilityTemplateTO.spawnTroops;
			if(spawnTroops_list != null)
			{
				uint spawnTroops_count = (uint)spawnTroops_list.Length;
				spawnTroops = new TroopTemplate[spawnTroops_count];
				for(int spawnTroops_i = 0; spawnTroops_i < spawnTroops_count; spawnTroops_i++)
				{
					spawnTroops[spawnTroops_i] = root.GetTroopById(spawnTroops_list[spawnTroops_i]);
				}
			}
			string[] spawnProjectiles_list = abilityTemplateTO.spawnProjectiles;
			if(spawnProjectiles_list != null)
			{
				uint spawnProjectiles_count = (uint)spawnProjectiles_list.Length;
				spawnProjectiles = new ProjectileTemplate[spawnProjectiles_count];
				for(int spawnProjectiles_i = 0; spawnProjectiles_i < spawnProjectiles_count; spawnProjectiles_i++)
				{
					spawnProjectiles[spawnProjectiles_i] = root.GetProjectileById(spawnProjectiles_list[spawnProjectiles_i]);
				}
			}
			string[] childAbilities_list = abilityTemplateTO.childAbilities;
			if(childAbilities_list != null)
			{
				uint childAbilities_count = (uint)childAbilities_list.Length;
				childAbilities = new AbilityTemplate[childAbilities_count];
				for(int childAbilities_i = 0; childAbilities_i < childAbilities_count; childAbilities_i++)
				{
					// A child can name an ability that has not been populated yet, and can even
					// name this ability itself. The reference is linked as-is.
					childAbilities[childAbilities_i] = root.GetAbilityById(childAbilities_list[childAbilities_i]);
				}
			}

		}

	}

}
