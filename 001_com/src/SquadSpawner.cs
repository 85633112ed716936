/*
 * Turns a squad description into troop entities placed in a ring around the spawner. SetParent
 * gathers the banner, the troop list and every effect to cast on each troop, then builds the ring
 * and busy-locks the spawner; Tick deploys one troop per delay interval. Each troop gets a
 * position, a target, the collected effects and a busy lock, Completed turns true after the last
 * one, and Release then drops the locks on the spawner and its troops.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class SquadSpawner : EntityComponent
{
	private const float DelayBetweenEachTroop = 0.1f;

	public BannerTemplate bannerTemplate;
	public List<TroopTemplate> troopTemplates;
	public List<TileEntity> troopEntities = new List<TileEntity>();
	public readonly List<EffectTemplate> troopEffects = new List<EffectTemplate>();

	private Squad squad;
	private Formation formation;

	private UnityEngine.Vector2 deployDirection;
	private int troopDeployedIndex = 0;
	private float deployDelayLeft = DelayBetweenEachTroop;
	private TileEntity firstTroop;
	
	
	public event System.Action<TileEntity> TroopSpawned;

	public SquadSpawner(Squad squad, UnityEngine.Vector2 direction)
	{
		this.squad = squad;
		deployDirection = direction;
	}

	public bool Completed
	{
		get;
		private set;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		bannerTemplate = squad.Banner;
		troopTemplates = squad.GetTroops(World.AttackerState.GetSquadSizeBoostAmount());

		// Effects are gathered in this order: titan troop effects, the given titan's squad
		// effects, boost effects filtered by troop tags, titan gear boost effects when that
		// feature flag is on, and the active relic's troop effects.
		if(squad.DeployType == BattleSquadTO.DeployType.TitanTroop)
		{
			troopEffects.AddRange(TitanUtils.FindBattleTroopEffects(squad.TitanForTroop, squad.TitanTroopLevel));
		}

		if(World.Setup.TitanGiven != null)
		{
			var titanEffects = TitanUtils.FindBattleSquadEffects(World.Setup.TitanGiven, World.Setup.TitanLevel);
			if(titanEffects != null && titanEffects.Length > 0)
			{
				troopEffects.AddRange(titanEffects);
			}
		}
		
		HashSet<string> troopTags = null;
		if (Config.Shared.globals.enableGlobalTroopEffectTags)
		{
			troopTags = GetAllTroopTags(troopTemplates);
		}

		troopEffects.AddRange(GetGlobalTroopEffects(World.AttackerState.BoostsUsed, troopTags));
		if (World != null && World.Setup != null && World.Setup.GetFeatureFlag("titanGearEnabled"))
		{
			troopEffects.AddRange(GetGlobalTroopEffects(World.AttackerState.TitanGearBoostsUsed, troopTags));
		}

		var activeRelicType = RelicUtils.GetActiveRelicType(World.Setup.Attacker);
		if (activeRelicType != null)
		{
			troopEffects.AddRange(activeRelicType.troopEffects);
		}
		
		if (troopTemplates.Count > 0) 
		{	
			SpawnSquad();
		}
	}

	private IEnumerable<EffectTemplate> GetGlobalTroopEffects(List<BaseBoost> boostList, HashSet<string> troopTags)
	{
		// Only BattleSetupBoost entries with a non-empty effect list and matching tags contribute;
		// the iterator is lazy, so AddRange is what runs it.
		foreach (var boost in boostList)
		{
			if (boost is BattleSetupBoost)
			{
				var bb = (BattleSetupBoost)boost;
				if (bb.globalTroopEffects != null && bb.globalTroopEffects.Length > 0 && ShouldAddBoostFromGlobalTroop(bb.globalTroopEffectsTags, troopTags))
				{
					foreach (var effect in bb.globalTroopEffects)
					{
						yield return effect;
					}
				}
			}
		}
	}

	public static bool ShouldAddBoostFromGlobalTroop(string[] globalTroopEffectsTags, HashSet<string> troopTags)
	{
		if (!Config.Shared.globals.enableGlobalTroopEffectTags)
		{
			return true;
		}

		if (troopTags == null)
		{
			return true;
		}

		if (globalTroopEffectsTags == null)
		{
			return true;
		}

		if (globalTroopEffectsTags.Length == 0)
		{
			return true;
		}

		// Order matters: with the tag feature on, a squad whose troops carry no tags at all
		// rejects even the all-troops boost tagged [""], because this check comes before the
		// empty-string test.
		if(troopTags.Count == 0)
		{
			return false;
		}
		
		// AllTroops Boost has globalTroopEffectsTags = [""] so as not to break the older logic
		if (ContainsAllEmptyStrings(globalTroopEffectsTags))
		{
			return true;
		}

		// Example: boost tags ["archer"] with troop tags {"archer", "melee"} pass and with
		// {"mage"} fail; a squad whose combined tags include an empty string passes any boost.
		foreach(var troopTag in troopTags)
		{
			// apply it if troop tag is empty OR if the troop tag is listed in the boost-specific tags amongst other tags
			if (string.IsNullOrEmpty(troopTag) || globalTroopEffectsTags.Contains(troopTag))
			{
				return true;
			}
		}

		return false;
	}

	private static bool ContainsAllEmptyStrings(string[] globalTroopEffectsTags)
	{
		if(globalTroopEffectsTags == null)
		{
			return true; 
		}

		foreach (var tag in globalTroopEffectsTags)
		{
			if (!string.IsNullOrEmpty(tag))
			{
				return false;
			}
		}

		return true;
	}

	private HashSet<string> GetAllTroopTags(IEnumerable<TroopTemplate> troops)
	{
		var result = new HashSet<string>();
		if (troops == null)
		{
			return result;
		}

		foreach (var troop in troops)
		{
			foreach (var tag in troop.tags)
			{
				result.Add(tag);
			}
		}

		return result;
	}

	void SpawnSquad()
	{
		troopEntities.Clear();

		formation = GenerateCircleFormation(troopTemplates.Count);

		deployDirection.Normalize();

		Status.AddBusyLocker(this);
	}

	public static Formation GenerateCircleFormation(int numSlots)
	{
		float deltaAngle = 2.0f * Mathf.PI / numSlots;

		float angle = 0;
		// The radius grows 0.2 per extra slot within 1 to 2.5: 6 slots give 1, 10 give 1.8, 20 are
		// capped at 2.5; slots sit at equal angles starting on the +x axis.
		float radius = Mathf.Max(1, Mathf.Min(2.5f, (numSlots - 1) * 0.2f));
		var formation = new Formation(Config.GameHandle.Root);
		for (int i = 0; i < numSlots; ++i)
		{
			var fpos = new FormationPosition(Config.GameHandle.Root);
			fpos.x = Mathf.Cos(angle) * radius;
			fpos.y = Mathf.Sin(angle) * radius;
			ArrayUtils.AddToArray(ref formation.positions, fpos);

			angle += deltaAngle;
		}

		return formation;
	}

	public override void Tick(float deltaTime)
	{
		if (troopDeployedIndex < troopTemplates.Count)
		{
			deployDelayLeft -= deltaTime;
			if (deployDelayLeft <= 0)
			{
				deployDelayLeft = DelayBetweenEachTroop;
				DeployNextTroop();
			}
		}
	}

	void DeployNextTroop()
	{
		// right is deployDirection turned a quarter turn clockwise; formation x is laid along it
		// and formation y along deployDirection, e.g. direction (0,1) gives right (1,0), so slot
		// (1,0) lands 1 unit toward +x.
		UnityEngine.Vector2 right = new UnityEngine.Vector2(deployDirection.y, -deployDirection.x);

		var offset = formation.positions[troopDeployedIndex % formation.positions.Length];
		var posOffset = offset.x * right + offset.y * deployDirection;
		var troop = troopTemplates[troopDeployedIndex];
		
		var x = SAMath.Round(Position.Center.x + posOffset.x, 1);
		var y = SAMath.Round(Position.Center.y + posOffset.y, 1);
		World.Tiles.ClampPosition(x, y, out x, out y);
		
		TileEntity troopEntity = World.Factory.Create(troop, Owner, World.Factory.GenerateId());
		troopEntity.CommandInputId = squad.Id;
		troopEntity.Position.SetCenterPosition(x, y, 0);
		troopEntity.Banner = bannerTemplate;
		World.Entities.Add(troopEntity);

		// The first troop picks the squad's target as if it stood on the floored spawner centre
		// and is then moved back to its slot; later troops copy that target while the first troop
		// is present and its target is targetable, otherwise no target is set here.
		if (firstTroop == null)
		{
			firstTroop = troopEntity;
			if (troopEntity.Navigation != null)
			{
				//pretend we are at Home Position
				troopEntity.Position.SetCenterPosition(TileWorldUtils.Floor(Position.Center));
				troopEntity.Navigation.FindAndSetTargetNav();
				//and now go back to where we are supposed to be
				troopEntity.Position.SetCenterPosition(x, y, 0);
			}
		}
		else if (troopEntity.Navigation != null && !firstTroop.IsRemoved && firstTroop.TargetEntity != null && firstTroop.TargetEntity.Targetable)
		{
			troopEntity.Navigation.SetTargetEntity(firstTroop.TargetEntity);
		}

        if (troopEntity.TargetEntity != null){
            troopEntity.Position.FaceToTarget();
        }

		if(troopEffects != null && troopEffects.Count > 0)
		{
			CastData castData = CastData.CreateSelfCast(troopEntity);
			foreach(var effect in troopEffects)
			{
				World.EffectsCaster.Add(castData, effect);
			}
		}

		var squadEffect = squad.Effect;
		if (squadEffect != null)
		{
			CastData castData = CastData.CreateSelfCast(troopEntity);
			World.EffectsCaster.Add(castData, squadEffect);
		}

		if(squad.DeployType == BattleSquadTO.DeployType.TitanTroop)
		{
			// Used by server to sync up effects from titan troop squads
			World.WorldSession.RecordLog("TT l{0} c{1}", squad.TitanTroopLevel, squad.TitanTroopAbilityCooldown);
			// A positive titan troop cooldown overrides the command cooldown of commandable
			// effects that come from the troop template's passive effects; other effects keep
			// theirs.
			if(squad.TitanTroopAbilityCooldown > 0)
			{
				foreach(var effect in troopEntity.Effects.List)
				{
					var commandableEffect = effect as CommandableEntity;
					if(commandableEffect != null && troopEntity.Template.passiveEffects.Contains(effect.EffectTemplate))
					{
						commandableEffect.CommandCooldownSeconds = squad.TitanTroopAbilityCooldown;
					}
				}
			}
		}

		var spawnEffects = TemplateAsBanner.spawnEffects;
		if (spawnEffects.Length > 0)
		{
			// Banner spawn effects are cast with the spawner as source and the troop as target,
			// unlike the self-casts above.
			var spawnCast = new CastData(entity, troopEntity, troopEntity.CenterPosition);
			foreach (var ef in spawnEffects)
			{
				EffectsCaster.Add(spawnCast, ef);
			}
		}

		troopEntities.Add(troopEntity);

		if(this.TroopSpawned != null)
		{
			TroopSpawned(troopEntity);
		}
		
		// Each troop stays locked by this spawner until Release, so BusyFor reports it busy to
		// every other component while the squad is deploying.
		troopEntity.Status.AddBusyLocker(this);

		troopDeployedIndex++;
		// Completed is set as soon as the index reaches the count, and Tick stops deploying
		// because the index is no longer below it.
		if (troopDeployedIndex == troopTemplates.Count)
			Completed = true;
	}

	public void Release()
	{
		Status.RemoveBusyLocker(this);
		foreach (var entity in troopEntities)
		{
			entity.Status.RemoveBusyLocker(this);
		}
	}
}
