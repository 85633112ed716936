using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Wolf;

public class BattleDirector : TileWorldComponent
{
	public readonly StoredResources StolenResources = new StoredResources();
	public bool IsRestoring;
	public bool AttackerWon;
	public bool UserRetreated;
	public BattleSaveState SaveState;
	public RespSaveBattle SaveResp;
	public InBattleContext Context;
	public bool LoseIfNoTroops = true;
	public bool WinFromCastleDestroy = true;
	public bool StartImmediately = false;
	public bool BattleWasRecorded = false;

	public event Action<BattleDirectorStage> PreStageChanged;
	public event Action<BattleDirectorStage> StageChanged;
	public event Action OnRetreat;

	// Raised whenever a defending castle is removed
	public event Action OnCastleDestroyed;

	private long battleFinishedTimeStamp = 0;
	private WorldAttackerState attackerState;
	private Dictionary<string, int[]> cachedPointsEventScores = null;

	public EntityOwner UserOwner
	{
		get;
		private set;
	}

	public BattleDirectorStage Stage
	{
		get;
		private set;
	}

	public float TimeSinceStart
	{
		get;
		private set;
	}

	public float TimeGiven
	{
		get;
		private set;
	}

	public int DestructionAvaviable
	{
		get;
		private set;
	}

	public int DestructionDone
	{
		get;
		private set;
	}

	public float TimeSincePotentialFinish
	{
		get;
		private set;
	}

	public BattleDirector(float secondsGiven = 0)
	{
		Stage = BattleDirectorStage.NotStarted;
		TimeGiven = secondsGiven;
	}

	public override void SetWorld(TileWorld world)
	{
		base.SetWorld(world);

		// A time given to the constructor wins; zero means take it from the battle setup.
		if (TimeGiven == 0 && world.BattleSetup != null)
		{
			TimeGiven = world.BattleSetup.SecondsGiven;
		}
		
		attackerState = world.FindComponent<WorldAttackerState>();
		
		UserOwner = Owners.UserOwner;
		// These handlers keep DestructionAvaviable and DestructionDone as running sums of building
		// mana, so they must be attached before defensive buildings are added.
		world.DefensiveOwner.OwnedEntityAdded += DefensiveEntityAdded;
		world.DefensiveOwner.OwnedEntityRemoved += DefensiveEntityRemoved;
		UserOwner.ResourceGained += HandleResourceGained;

		// Any player input while not started starts the battle.
		world.InputProcessor.OnPreProcess += HandleOnInput;
	}

	private void HandleOnInput(PlayerInputTO input)
	{
		if (Stage == BattleDirectorStage.NotStarted)
		{
			TileLogger.Log(() => { return "Started!"; });
			SetStage (BattleDirectorStage.Started);
		}
	}

	public override void OnPromotedToPrimaryWorld()
	{
		if (Context == null)
		{
			Context = new InBattleContext(Config.GameHandle.Root)
			{
				inBattleStage = Stage,
				draggingDeploy = BattleDraggingState.NotDragging,
			};
		}
		

		// Pushes the same context object that OnDemotedFromPrimaryWorld removes.
		Session.Instance.Context.PushContext(Context);
	}

	public override void OnDemotedFromPrimaryWorld()
	{
		if (Context != null && Session.Exists)
		{
			Session.Instance.Context.RemoveContext(Context);
		}

		Context = null;
	}

	private void DefensiveEntityAdded(TileEntity entity)
	{
		if (!(entity.Template is BuildingTemplate)) return;
		BuildingTemplate template = entity.TemplateAsBuilding;
		DestructionAvaviable += template.mana;
	}

	private void DefensiveEntityRemoved(TileEntity entity)
	{
		if (!(entity.Template is BuildingTemplate)) return;

		BuildingTemplate template = (BuildingTemplate)entity.Template;
		// Destroying a castle sets AttackerWon only when WinFromCastleDestroy is on, but
		// OnCastleDestroyed fires either way.
		if (Array.IndexOf(template.tags, "castle") >= 0)
		{
			if (WinFromCastleDestroy)
			{
				AttackerWon = true;
			}

			// Always trigger OnCastleDestroyed
			if (OnCastleDestroyed != null)
			{
				OnCastleDestroyed();
			}
		}

		if (template.mana > 0)
		{
			DestructionDone += template.mana;
		}
	}

	private void HandleResourceGained(ResourceType type, int amount)
	{
		StolenResources.Add(type, amount);
	}

	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);

		switch (Stage)
		{
			case BattleDirectorStage.NotStarted:
				TickNotStarted(deltaTime);
				break;
			case BattleDirectorStage.Started:
				TickStarted(deltaTime);
				break;
			case BattleDirectorStage.Finished:
				break;
		}
	}

	public void Retreat()
	{
		TileLogger.Log(() => { return "Retreat"; });
		UserRetreated = true;
		AddEndInput();
	}

	public float TimeRemaining
	{
		get { return Mathf.Max(0, TimeGiven - TimeSinceStart); }
	}

	// Same as TimeRemaining, except that if an expiry time exists, no more than the time until expiry remains
	public float TimeRemainingIncludingExpiry
	{
		get
		{
			float timeRemaining = TimeRemaining;
			BattleWorldSetup battleSetup = World.BattleSetup;
			if (battleSetup != null)
			{
				// Take expiry time into account
				float timeUntilExpiry = (float) (battleSetup.ExpiryTime - World.ServerTimeAtTick).TotalSeconds;
				// Expiry can make this negative, unlike TimeRemaining, which is clamped at zero.
				timeRemaining = Mathf.Min(timeUntilExpiry, timeRemaining);
			}

			return timeRemaining;
		}
	}

	/// <summary>
	/// Returns whether the Setup's ShowResultScreen is true, and
	/// whether the battle has started or time has already been ticked
	/// </summary>
	public bool ShouldCareAboutTime()
	{
		return Setup.ShowResultScreen && (Stage != BattleDirectorStage.NotStarted || TimeSinceStart > 0);
	}

	/// <summary>
	/// Removes attacker units, sends the stage back to NotStarted, refills mana to the titan's
	/// starting value, and extends the clock from the time already used: 30 seconds used plus 60
	/// extra sets TimeGiven to 90.
	/// </summary>
	public void ResetBattle(float extraTimeGiven)
	{
		EntityOwner attackerOwner = World.OffensiveOwner;

		// Cleanup units and spells
		foreach (TileEntity entity in World.Entities.Entities)
		{
			// Entities are removed while this collection is being enumerated.
			if (entity.Owner == attackerOwner)
			{
				entity.Remove();
			}
		}

		SetStage(BattleDirectorStage.NotStarted);
		// Add mana back
		if (World.Setup.TitanGiven != null)
		{
			// Adds the difference, so mana ends at startingMana whether it was above or below it.
			attackerState.AddMana(World.Setup.TitanGiven.startingMana - attackerState.Mana, null);
		}

		// Set time until battle ends
		TimeGiven = TimeSinceStart + extraTimeGiven;
	}

	private void TickNotStarted(float deltaTime)
	{
		if (StartImmediately)
		{
			SetStage(BattleDirectorStage.Started);
			return;
		}

		// Let the battle clock run during troop selection when the setup asks for it
		if (World.BattleSetup != null &&
			World.BattleSetup.TickTimeDuringTroopSelection &&
			World.DisplayBridge.Hud != null &&
			World.DisplayBridge.Hud.type == HudType.Battle)
		{
			TimeSinceStart += deltaTime;

			// End the battle once its time has run out, even though it never started
			if (ShouldCareAboutTime() && TimeRemaining <= 0f)
			{
				World.WorldSession.RecordInteractionLog("OOT-NotStarted");
				AddEndInput();
			}
		}
	}

	private void TickStarted(float deltaTime)
	{
		// Each finish condition below must hold without break for Battle_EndDelay seconds; any
		// tick where none holds resets the wait to zero.
		TimeSinceStart += deltaTime;

		int buildingsMana = World.DefensiveOwner.BuildingsMana;
		// All defensive building mana is gone, so the attacker celebrates while the end delay
		// runs.
		if (buildingsMana <= 0 && WinFromCastleDestroy)
		{
			TriggerCelebrate();
			TimeSincePotentialFinish += deltaTime;
		}
		else if (UserOwner.TroopCount <= 0 &&
			!attackerState.SquadsLeftToSpend() &&
			LoseIfNoTroops &&
			!HasManaToCastOnBuildings())
		{
			TimeSincePotentialFinish += deltaTime;
		}
		else if (Setup.Defender == Setup.UserPlayer && World.OffensiveOwner.TroopCount == 0)
		{
			TimeSincePotentialFinish += deltaTime;
		}
		else
		{
			TimeSincePotentialFinish = 0f;
		}

		bool noMoreTimeLeft = ShouldCareAboutTime() && TimeRemaining <= 0f;

		if (noMoreTimeLeft || TimeSincePotentialFinish >= GameFeatures.Instance.Battle_EndDelay)
		{
			TileLogger.Log(() => { return "Ended!"; });
			// Ending goes through input rather than setting the stage here; OnEndedInput makes the
			// change.
			AddEndInput();
		}
	}

	private bool HasManaToCastOnBuildings()
	{
		if (Setup.TitanGiven != null)
		{
			int mana = attackerState.Mana;
			List<Spell> spells = TitanUtils.GetSpells(Setup.TitanGiven, Setup.TitanLevel, Setup.TitanRarity);
			foreach (Spell spell in spells)
			{
				// Any "delaysEnd" spell will prevent the battle from ending.
				if (mana >= spell.Template.mana && Array.IndexOf(spell.Template.tags, "delaysEnd") >= 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	private bool hasTriggeredCelebrate = false;

	private void TriggerCelebrate()
	{
		// Runs once per director, so the animation is pushed only the first time the buildings run
		// out.
		if (hasTriggeredCelebrate) return;
		hasTriggeredCelebrate = true;

		EntityOwner owner = World.OffensiveOwner;
		World.Entities.ForEachEntity((TileEntity entity) =>
		{
			if((entity.Template is TroopTemplate) && entity.Owner == owner)
			{
				entity.Status.PushAnimation(AbilityAnimationType.Celebrate);
			}

			return true;
		});
	}

	// Communicate that the battle should now end
	private void AddEndInput()
	{
		InputProvider inputProvider = World.FindComponent<InputProvider>();
		inputProvider.AddBattleEnded();
	}

	// Called by the input processing stage
	public void OnEndedInput()
	{
		// Guard so repeated end inputs keep the first finish timestamp and fire OnRetreat at most
		// once.
		if (Stage != BattleDirectorStage.Finished)
		{
			// Timestamp will be used by the battle summary screen to figure out how long ago the battle was by the server time
			battleFinishedTimeStamp = ServerTime.NowMs;

			// Fire the action prior to the final state change, so the world has a chance to do access the entities prior to the battle paused lock down
			if (UserRetreated && OnRetreat != null)
			{
				OnRetreat();
			}

			// Lock wolf time ticks after stage change, for immediate effect
			SetStage(BattleDirectorStage.Finished);
            World.Paused = true;
		}
	}

	public int GetDestructionDonePercent()
	{
		// Integer cast truncates: 333 of 1000 gives 33. With nothing available the float division
		// gives NaN or infinity before the cast.
		return (int)(DestructionDone / (float)DestructionAvaviable * 100f);
	}

	public bool UserOnDefense
	{
		get { return Setup.Defender == Setup.UserPlayer || (UserProfile.Current != null && Setup.Defender.Clide == UserProfile.Current.Clide && Setup.Attacker.Clide != UserProfile.Current.Clide); }
	}

	public bool UserWon
	{
		// The attacker's result flips when the user is the defender.
		get { return AttackerWon ^ UserOnDefense; }
	}

	private void SetStage(BattleDirectorStage targetStage)
	{
		// Setting the current stage again does nothing, so no events fire twice.
		if (Stage == targetStage) return;

		if (PreStageChanged != null)
		{
			PreStageChanged(targetStage);
		}

		Stage = targetStage;

		if (Context != null)
		{
			Context.inBattleStage = targetStage;
			Session.Instance.Context.InvalidateContext();
		}

		if (targetStage == BattleDirectorStage.Started)
		{
			// The owner at index 1 receives the boost effects.
			EntityOwner attackerOwner = World.Owners.AllOwners[1];

			GetGlobalBuildingEffects(World.AttackerState.BoostsUsed, "Using boost: ", (eff, tags) =>
			{
				World.GlobalBuildingEffectsList.AddEffect(attackerOwner.Entity.Id, eff, tags);
			});

			if(Setup != null && Setup.GetFeatureFlag("titanGearEnabled"))
			{
				GetGlobalBuildingEffects(World.AttackerState.TitanGearBoostsUsed, "Using boost from titan gear: ", (eff, tags) =>
				{
					World.GlobalBuildingEffectsList.AddEffect(attackerOwner.Entity.Id, eff, tags);
				});
			}
		}

		if (targetStage == BattleDirectorStage.Started)
		{
			World.Triggers.TriggerGameEvent(WorldGameEventType.BattleInProgress);
		}
		else if (targetStage == BattleDirectorStage.Finished)
		{
			World.Triggers.TriggerGameEvent(WorldGameEventType.BattleFinished);
		}

		if (StageChanged != null)
		{
			// StageChanged runs after Stage, the context and game events are updated;
			// PreStageChanged runs before, while Stage still holds the old value.
			StageChanged(targetStage);
		}
	}

	private void GetGlobalBuildingEffects(List<BaseBoost> boostList, string logMessage, Action<EffectTemplate, string[]> callback)
	{
		if (callback == null) return;

		foreach (BaseBoost boost in boostList)
		{
			if (Config.Shared.globals.logBoostsUsedInformation && boost != null)
			{
				Logger.LogCh("tileworld", logMessage + boost.id);
			}

			// Only BattleSetupBoost entries carry building effects; other boosts are just logged.
			if (boost is BattleSetupBoost)
			{
				BattleSetupBoost trueBoost = (BattleSetupBoost) boost;
				if (trueBoost.globalBuildingEffects != null && trueBoost.globalBuildingEffects.Length > 0)
				{
					foreach (EffectTemplate eff in trueBoost.globalBuildingEffects)
					{
						callback(eff, trueBoost.globalBuildingEffectsTags);
					}
				}
			}
		}
	}

	// For PVP battles, return the time the battle was set up
	// For non-pvp battles, return the current server time
	public long GetBattleTimeStamp()
	{
		if (Setup is PVPWorldSetup)
		{
			PVPWorldSetup pvpSetup = Setup as PVPWorldSetup;
			PlayerToAttackTO playerToAttack = pvpSetup.PlayerToAttack;
			if (playerToAttack != null)
			{
				return playerToAttack.battleStartTime;
			}
		}


		return BasicServerTime.Instance.GetCurrentTimeLongMs();
	}


	// For the summary screen calculate battle time, and display the resources
	public long GetBattleFinishedTimeStampRaw()
	{
		return battleFinishedTimeStamp;
	}

	// For all battles, return the time when the battle was just over.
	// This is used mostly by the summary screen for calculating how many resources the user has gotten, for display in the event screen.
	public long GetBattleFinishedTimeStamp()
	{
		if (FeatureFlags.CheckFlag("splitBattleEventResources", false))
		{
			return battleFinishedTimeStamp;
		}

		// Same behaviour as non-split resources.  Earn resources for the time of the battle.
		// This also could avoid potential issues if client and server time aren't very close
		// together, which would result in resources earned for the opponent not matching
		// what is displayed on the summary screen.
		return GetBattleTimeStamp();
	}

	public void SetCachedPointsEventScores(Dictionary<string, int[]> scores)
	{
		cachedPointsEventScores = scores;
	}

	public Dictionary<string, int[]> GetCachedPointsEventScores()
	{
		return cachedPointsEventScores;
	}
}
