/*
 * A commandable bomb-run effect. It registers with its owner when attached and deregisters when
 * removed. Ammo refills over time up to maxAmmo. Each received command starts a BombRunTask
 * coroutine, or is queued if a run is in progress. A run spends one ammo, flies the entity in a
 * straight line to the clamped target with the configured active effects, then cleans up, waits
 * the outro, and starts the next queued command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class FlyingBomberEffect : EntityEffect, CommandableEntity, CommandableEntityWDisplay
{
	private BombRunnerEffect eff;
	private TileTask task;
	private List<EntityEffect> activeEffects;

	private Queue<EntityCommandData> commandsQueue;

	private float _commandCooldownSeconds;

	public FlyingBomberEffect(EffectTemplate effectTemplate) : base (effectTemplate)
	{
		eff = effectTemplate.bombRunnerEffect;
		commandsQueue = new Queue<EntityCommandData>();
		// The setter also resets the countdown to the refill time.
		CommandCooldownSeconds = eff.refillSeconds;
		CommandAmmoLeft = eff.startingAmmo;
	}

	public int CommandAmmoLeft { get; private set; }
	public float CommandSecondsLeft { get; private set; }
	public bool CommandActive { get; private set; }
	public UnityAsset CommandImage { get; private set; }
	public event Action<bool> ActiveChanged;

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		if (TemplateAsTroop != null)
		{
			CommandImage = TemplateAsTroop.uiImage;
		}

		Owner.RegisterCommandable(this);
	}

	public float CommandCooldownSeconds
	{
		get
		{
			return _commandCooldownSeconds;
		}
		set
		{
			_commandCooldownSeconds = value;
			CommandSecondsLeft = value;
		}
	}

	/// <summary>
	/// Example: maxAmmo 3, startingAmmo 1 and refillSeconds 10. After 10s ammo is 2 and the
	/// countdown restarts at 10. After 20s ammo is 3 and the countdown is set to -1, meaning full.
	/// </summary>
	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);
		if (CommandAmmoLeft < eff.maxAmmo)
		{
			CommandSecondsLeft -= deltaTime;
			if (CommandSecondsLeft <= 0)
			{
				CommandAmmoLeft++;
				if (CommandAmmoLeft < eff.maxAmmo)
				{
					CommandSecondsLeft = CommandCooldownSeconds;
				}
				else
				{
					CommandSecondsLeft = -1;
				}
			}
		}
	}

	public string CommandTag
	{
		get
		{
			return CommandableEntityUtils.GetCommandableTag(EffectTemplate, entity.CommandInputId);
		}
	}

	TileEntity CommandableEntity.Entity {
		get {
			return Entity;
		}
	}

	public float MinRange { get { return eff.minRange; } }
	public void OnReceivedCommand(EntityCommandData command)
	{
		if (entity.IsRemoved)
		{
			return;
		}
		// Only one run goes at a time, and later commands wait in the queue in arrival order.
		if (task == null ||task.Ended)
		{
			task = StartTask(BombRunTask(command));
		}
		else
		{
			commandsQueue.Enqueue(command);
		}
	}

	private IEnumerator BombRunTask(EntityCommandData command)
	{
		EntityNavigation nav = Navigation;
		if (nav == null || eff == null)
		{
			yield break;
		}

		if (CommandAmmoLeft > 0)
		{
			CommandAmmoLeft--;
		}
		else
		{
			// With no ammo, this command and every queued command are discarded.
			commandsQueue.Clear();
			yield break;
		}
		// Starting from full ammo the countdown is -1, so refilling restarts here. Otherwise the
		// running countdown carries on.
		if (CommandSecondsLeft <= 0)
		{
			CommandSecondsLeft = CommandCooldownSeconds;
		}
		Status.AddBusyLocker(this);
		EntityAnimationStack animation = Status.PushAnimation(AbilityAnimationType.SecondaryAttack);
		nav.SetTargetEntity(null);
		CommandActive = true;
		// The target is clamped into the world's width and height.
		Vector3 pos = new Vector3(Mathf.Clamp(command.x, 0, World.Setup.Width), Mathf.Clamp(command.y, 0, World.Setup.Height), 0);

		Position.ReleaseCollider();
		Position.FacePosition(pos);
		// Yields introSeconds to the task runner. ActiveChanged and the flight only happen after
		// the task resumes.
		yield return eff.introSeconds;
		if (ActiveChanged != null)
		{
			ActiveChanged(true);
		}
		nav.SetTravelTarget(pos);
		CastData castData = CastData.CreateSelfCast(entity);
		activeEffects = new List<EntityEffect>();
		foreach (var template in eff.activeEffects)
		{
			activeEffects.AddRange(EffectsCaster.AddAndReturnList(castData,template));
		}

		while (!nav.ReachedTargetPosition())
		{
			// Each step moves at most flightSpeed, whatever the frame time, and the result is
			// rounded to 3 decimals. A target 10 units away with flightSpeed 0.5 takes about 20
			// steps.
			Vector3 velocity = Vector3.ClampMagnitude(pos - Position.Center, eff.flightSpeed);
			velocity = TileWorldUtils.Round(velocity, 3);
			Position.Translate(velocity);
			// castData was handed to the active effects when they were added, and its target
			// position follows the bomber each step.
			castData.TargetPosition = CenterPosition;
			yield return null;
		}

		// Cleanup undoes the setup steps: effects, collider, navigation, busy lock and animation.
		RemoveActiveEffects();
		Position.RetainCollider();
		nav.StopTravelling();
		nav.SetTargetEntity(null);
		CommandActive = false;
		animation.Pop();
		Status.RemoveBusyLocker(this);
		if (ActiveChanged != null)
		{
			ActiveChanged(false);
		}
		yield return eff.outroSeconds;

		// Each finished run starts the next queued command, so a queue of several commands plays
		// out one after another.
		if (commandsQueue.Count > 0)
		{
			task = StartTask(BombRunTask(commandsQueue.Dequeue()));
		}
	}

	private void RemoveActiveEffects()
	{
		if (activeEffects != null)
		{
			activeEffects.ForEach(e => Effects.RemoveEffect(e));
			activeEffects = null;
		}
	}

	public override void OnRemoved()
	{
		Owner.DeregisterCommandable(this);
		// Active effects are only removed here if the entity itself is still alive.
		if (!entity.IsRemoved)
		{
			RemoveActiveEffects();
		}
		base.OnRemoved();
	}
}
