/*
 * Tracks an entity's health and the combat bookkeeping around it. Attacks pass through
 * ProduceAttack on the attacker, where modifiers from the parent chain and local effects adjust
 * the damage, and ReceiveAttack on the target, which applies the same chain to incoming damage,
 * subtracts it and goes through OnHealthChanged; that clamps health and, at zero, raises Killed
 * once and removes the entity. Alongside health it keeps a targetable retain count, a set of busy
 * lockers, the UI highlight state and a stack of animation entries whose top is the animation
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityStatus : EntityComponent
{
	public float Health { get; private set; }
	public float MaxHealth { get; private set; }
	
	private ManaDisplayable _manaDisplay = null;
	
	public float HealthRatio
	{
		get 
		{
			float maxHealth = (float) MaxHealth;
			return maxHealth == 0 ? 0 : Health / maxHealth;
		}
	}
	
	public bool Alive
	{
		get 
		{		
			return Health > 0;
		}
	}
	
	public bool Dead
	{
		get
		{
			return Health <= 0;
		}
	}

	public float TargetableHealth
	{
		get
		{
			// The retain count starts at 1; once releases outnumber retains so that it reaches
			// zero or below, the entity reports 0 targetable health while its real Health is
			// unchanged.
			return _targetableRetain > 0 ? Health : 0;
		}
	}
	
	/// <summary>
	/// -1 marks the threat as unset; SetParent fills it in only in that case, so a value assigned
	/// before attachment is kept.
	/// </summary>
	public float Threat = -1;
	public event Action<EntityStatus> HealthChanged;
	public event Action<EntityStatus, AttackData> ReceivedAttack;
	public event Action<EntityStatus> Killed;

	private bool killed = false;

	private int _targetableRetain = 1;

	List<EntityComponent> busyLocks = new List<EntityComponent>();

	private HighlightMode targetedFromUI = HighlightMode.None;
	private HighlightTargeter uiTargeter = HighlightTargeter.Unspecified;

	public enum HighlightMode
	{
		None,
		Targeted,
		Targetable
	}

	public enum HighlightTargeter
	{
		Unspecified,
		Spell,
		Troop
	}

	List<EntityAnimationStack> animationsStack = new List<EntityAnimationStack>();
	public event Action<EntityStatus> LastAnimationChanged;

	public event Action<ManaDisplayable> ManaDisplayDelegateChanged;

	// -------------------------------------------------------------------------
	// EntityStatus
	// -------------------------------------------------------------------------
	public EntityStatus(EntityTemplate template)
	{
		// Template hp is only a provisional max and Health stays 0 here; SetParent recomputes the
		// max with the owner's multiplier and sets Health to full.
		MaxHealth = template.hp;

		// Idle becomes the bottom entry; QueueAnimation inserts at index 1, directly above it.
		PushAnimation(AbilityAnimationType.Idle);
	}

	// -------------------------------------------------------------------------
	// SetParent
	// -------------------------------------------------------------------------
	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);

		MaxHealth = parent.Template.hp * parent.Owner.MaxHealthMultiplier;
		Health = Math.Max(0, MaxHealth);

		if (Threat == -1)
		{
			if (Template is BuildingTemplate)
				Threat = TemplateAsBuilding.defensiveValue;
			else if (Template is TroopTemplate)
				Threat = 1;
		}
	}

	public ManaDisplayable ManaDisplay
	{
		get
		{
			return _manaDisplay;
		}
		set
		{
			_manaDisplay = value;
 			if(ManaDisplayDelegateChanged != null)
			{
				ManaDisplayDelegateChanged(value);
			}
		}
	}

	// -------------------------------------------------------------------------
	// RetainTargetable
	// -------------------------------------------------------------------------
	public void RetainTargetable()
	{
		_targetableRetain++;
	}

	// -------------------------------------------------------------------------
	// ReleaseTargetable
	// -------------------------------------------------------------------------
	public void ReleaseTargetable()
	{
		_targetableRetain--;
	}

	// -------------------------------------------------------------------------
	// ProduceAttack
	// -------------------------------------------------------------------------
	public void ProduceAttack(AttackData attackData)
	{
		// Reflected attacks and attacks flagged to ignore production effects skip the attacker's
		// modifiers but are still delivered to the target.
		if (!attackData.DmgInfo.ignoreProductionEffects && !attackData.IsReflecting)
		{
			ModifyProduceAttack(attackData);  //get buff/debuff modifiers from parent unit. THIS IS A RECURSIVE METHOD
			TileLogger.Log(this, () => attackData.Damage != attackData.RawDamage ? string.Format("Attack production modified from {0} to {1}", attackData.RawDamage.ToString("0.00"), attackData.Damage.ToString("0.00")) : null);
		}
		attackData.ReceiveOnTarget();
	}

	// -------------------------------------------------------------------------
	// ModifyProduceAttack
	// -------------------------------------------------------------------------
	void ModifyProduceAttack(AttackData attackData)
	{
		// The recursion reaches the top ancestor first, so the outermost parent's effects modify
		// the attack before each child's, ending with this entity's own; Inherited is true while a
		// parent's effects run and is restored afterwards so nested calls do not leave it set.
		if (entity.ParentEntity != null)
		{
			// deal with recursive buffs
			var oldInherited = attackData.Inherited;
			attackData.Inherited = true;
			entity.ParentEntity.Status.ModifyProduceAttack(attackData);
			attackData.Inherited = oldInherited;
		}

		// deal with local effects
		Effects.ModifyProduceAttack(attackData);
	}

	// -------------------------------------------------------------------------
	// ReceiveAttack
	// -------------------------------------------------------------------------
	public float ReceiveAttack(AttackData attackData)
	{
		// An entity with zero max health keeps taking attacks even though Dead is true; any other
		// entity ignores attacks once its health is gone.
		if (Dead && MaxHealth > 0)
		{
			return 0;
		}
		if (entity.IsRemoved)
		{
			return 0;
		}

		var preDamage = attackData.Damage;
		ModifyReceiveAttack(attackData);
		TileLogger.Log(this, () => attackData.Damage != preDamage ? string.Format("Attack receiving modified from {0} to {1}", preDamage.ToString("0.00"), attackData.Damage.ToString("0.00")) : null);

		var dmg = attackData.Damage;
		var cachedHealth = Health;
		// Health can drop below zero here and ReceivedAttack listeners see that unclamped value;
		// clamping happens only in OnHealthChanged.
		Health -= dmg;
		TileLogger.Log(this, () => string.Format("Received {0} dmg. Heath is now {1}", dmg.ToString("0.00"), Health.ToString("0.00")));

		if (ReceivedAttack != null)
		{
			ReceivedAttack(this, attackData);
		}
		
		if (World.WorldSession != null)
		{
			World.WorldSession.RecordAttackActivity(attackData);
		}
		OnHealthChanged();
		
		// The owner is not told about a hit that left a full-health entity full, for example 0
		// damage at 100 of 100.
		if (Health != MaxHealth || cachedHealth != Health)
		{
			Owner.OnOwnedEntityReceivedAttack(attackData);
		}
		
		// Returns the modified damage even when it exceeds the health that was left, e.g. 30
		// damage on 10 health returns 30.
		return dmg;
	}
	
	// -------------------------------------------------------------------------
	// SetHealth
	// -------------------------------------------------------------------------
	public void SetHealth(float value)
	{
		Health = value;
		OnHealthChanged();
	}

	// -------------------------------------------------------------------------
	// AddMaxhealth
	// -------------------------------------------------------------------------
	public void AddMaxhealth(float amountToAdd)
	{
		// Keeps the health ratio: at 50 of 100, adding 100 gives 100 of 200.
		var percentage = Health / MaxHealth;
		MaxHealth += amountToAdd;
		Health = MaxHealth * percentage;
		OnHealthChanged();
		if (Owner != null)
			Owner.OnOwnedEntityReceivedMaxHealth(this);
	}

	// -------------------------------------------------------------------------
	// ModifyReceiveAttack
	// -------------------------------------------------------------------------
	void ModifyReceiveAttack(AttackData attackData)
	{
		if (entity.ParentEntity != null)
		{
			// deal with recursive buffs
			var oldInherited = attackData.Inherited;
			attackData.Inherited = true;
			entity.ParentEntity.Status.ModifyReceiveAttack(attackData);
			attackData.Inherited = oldInherited;
		}

		// deal with local effects
		Effects.ModifyReceiveAttack(attackData);
	}

	// -------------------------------------------------------------------------
	// OnHealthChanged
	// -------------------------------------------------------------------------
	void OnHealthChanged()
	{
		// Health is rounded to 2 decimals and clamped to 0..MaxHealth before listeners run, so
		// HealthChanged sees the final value.
		Health = Mathf.Clamp(SAMath.Round(Health, 2), 0, MaxHealth);
		if (HealthChanged != null)
			HealthChanged(this);

		// The killed flag lets OnKilled do its work only once, but Entity.Remove is called on
		// every change that leaves health at zero.
		if (Health <= 0)
		{
			Health = 0;
			OnKilled();
			Entity.Remove();
		}
	}

	// -------------------------------------------------------------------------
	// OnKilled
	// -------------------------------------------------------------------------
	void OnKilled()
	{
		if (!killed)
		{
			killed = true;
			if (Killed != null)
				Killed(this);

			Owner.OnOwnedEntityKilled(entity);
		}
	}

	// -------------------------------------------------------------------------
	// Repair
	// -------------------------------------------------------------------------
	public IEnumerator Repair()
	{
		// Repair time is the configured default scaled by an unsynced random factor of 0.8 to 1.2:
		// with 1000 max health, 10 seconds and a factor of 1.0 it heals 100 per second, adding
		// rate times the tick delta each step until the ratio reaches 1.
		float hpPerSecond = Entity.Status.MaxHealth / (Config.Shared.battleConfig.defaultRepairingSeconds * World.UnSyncedRandom.Range(0.8f, 1.2f));
		
		while (true)
		{
			var hpDelta = hpPerSecond * World.TickDeltaTime;
			var health = Math.Min(Entity.Status.Health + hpDelta, Entity.Status.MaxHealth);
			SetHealth(health);
			if (HealthRatio >= 1)
				break;
			yield return null;
		}
	}

	// -------------------------------------------------------------------------
	// Busy
	// -------------------------------------------------------------------------
	public override bool Busy
	{
		get
		{
			return busyLocks.Count > 0;
		}
	}

	// -------------------------------------------------------------------------
	// AddBusyLocker
	// -------------------------------------------------------------------------
	public void AddBusyLocker(EntityComponent locker)
	{
		if (!busyLocks.Contains(locker))
			busyLocks.Add(locker);
	}

	// -------------------------------------------------------------------------
	// RemoveBusyLocker
	// -------------------------------------------------------------------------
	public void RemoveBusyLocker(EntityComponent locker)
	{
		busyLocks.Remove(locker);
	}

	// -------------------------------------------------------------------------
	// BusyFor
	// -------------------------------------------------------------------------
	public bool BusyFor(EntityComponent comp)
	{
		int count = busyLocks.Count;
		// Busy for a component means locked by someone else as well: locks [A] give false for A,
		// while [A, B] give true.
		return count > 0 && !(count == 1 && busyLocks[0] == comp);
	}

	// -----------------------------------------------------------------
	// SetTargetedFromUI
	// -----------------------------------------------------------------
	public void SetTargetedFromUI(HighlightMode mode, HighlightTargeter targeter)
	{
		// The event fires only when the mode or the targeter actually changes, so repeated calls
		// with the same pair are silent.
		if (targetedFromUI != mode || targeter != uiTargeter)
		{
			uiTargeter = targeter;
			targetedFromUI = mode;
			if (TargetedFromUIChanged != null)
			{
				TargetedFromUIChanged(entity, mode, targeter);
			}
		}
	}

	// -----------------------------------------------------------------
	// ClearTargetedFromUI
	// -----------------------------------------------------------------
	public void ClearTargetedFromUI()
	{
		SetTargetedFromUI(HighlightMode.None, HighlightTargeter.Unspecified);
	}

	public event Action<TileEntity, HighlightMode, HighlightTargeter> TargetedFromUIChanged;

	// -------------------------------------------------------------------------
	// PopulateViewComponents
	// -------------------------------------------------------------------------
	public override void PopulateViewComponents(GameObject go)
	{
		go.AddMissingComponent<EntityStatusView>();
	}

	public AbilityAnimationType TopMostAnimation
	{
		get { return TopMostAnimationStack.Animation; }
	}

	public EntityAnimationStack TopMostAnimationStack
	{
		get
		{
			// The last entry is the top; the list must not be empty when this is read.
			return animationsStack[animationsStack.Count - 1];
		}
	}

	public EntityAnimationStack PushAnimation(AbilityAnimationType animation, AbilityTemplate ability = null)
	{
		var stack = new EntityAnimationStack(animation, ability, PopAnimation);
		animationsStack.Add(stack);
		AnimationStackChanged();

		return stack;
	}

	public EntityAnimationStack QueueAnimation(AbilityAnimationType animation, AbilityTemplate ability = null)
	{
		var stack = new EntityAnimationStack(animation, ability, PopAnimation);
		// Inserting at 1 places the entry just above the bottom one, beneath anything pushed
		// later; with a single entry in the list it lands on top.
		animationsStack.Insert(1, stack);
		AnimationStackChanged();

		return stack;
	}

	void AnimationStackChanged()
	{
		if(LastAnimationChanged != null)
		{
			LastAnimationChanged(this);
		}
	}

	void PopAnimation(EntityAnimationStack stack)
	{
		var index = animationsStack.IndexOf(stack);
		if (index >= 0)
		{
			animationsStack.RemoveAt(index);

			var animationsCount = animationsStack.Count;
			// Listeners hear about a pop only when the removed entry was the top one, since only
			// then does the visible animation change.
			if(index >= animationsCount && LastAnimationChanged != null)
			{
				LastAnimationChanged(this);
			}
		}
	}
}

public class EntityAnimationStack
{
	public readonly AbilityAnimationType Animation;
	public readonly AbilityTemplate Ability;

	Action<EntityAnimationStack> popCallback;

	public EntityAnimationStack(AbilityAnimationType animation, AbilityTemplate ability, Action<EntityAnimationStack> popCallback)
	{
		Animation = animation;
		Ability = ability;

		this.popCallback = popCallback;
	}

	public void Pop()
	{
		// The callback is cleared after its first call, so popping an entry twice removes it only
		// once.
		if (popCallback != null)
		{
			popCallback(this);
			popCallback = null;
		}
	}
}
