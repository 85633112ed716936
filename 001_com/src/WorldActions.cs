/*
 * Connects scripted action types to handlers that change the primary TileWorld, its camera and its
 * battle state. Each handler returns quietly when TileWorld.Primary is null, except the camera
 * shake, which checks WorldView.Current instead. Many handlers only store the action on the
 * world's display bridge or hand it to a world component. WorldWaitAction delays a nested action
 * list, timed either by a task on the user owner's entity or by a coroutine on Session, and then
 * runs it through Session's runner.
 */
using System.Collections;
using UnityEngine;
using com.torvinex.wolf.config;

public class WorldActions
{
	public void RegisterTo(ActionsRunner runner)
	{
		runner.Register<SetHudAction>(SetHudAction);
		runner.Register<WorldAbilityAction>(WorldAbilityAction);
		runner.Register<WorldVariableAction>(WorldVariableAction);
		runner.Register<WorldWaitAction>(WorldWaitAction);
		runner.Register<WorldPauseAction>(WorldPauseAction);
		runner.Register<PanCameraAction>(PanCameraAction);
		runner.Register<LockCameraAction>(LockCameraAction);
		runner.Register<ShakeCameraAction>(ShakeCameraAction);
		runner.Register<SetDeployZone>(SetDeployZone);
		runner.Register<ZoomCameraAction>(ZoomCameraAction);
		runner.Register<SetTitanGivenAction>(SetTitanGivenAction);
		runner.Register<ManaAction>(ManaAction);
        runner.Register<UseBoostAction>(UseBoostAction);
        runner.Register<GiveSquadsAction>(GiveSquadsAction);
		runner.Register<WorldBattleParamsAction>(WorldBattleParamsAction);
		runner.Register<EndBattleAction>(EndBattleAction);
	}

	bool NoWorld() { return TileWorld.Primary == null; }

	void SetHudAction(SetHudAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.DisplayBridge.Hud = action;
	}

	void WorldVariableAction(WorldVariableAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.Triggers.WorldVariableAction(action);
	}

	void WorldAbilityAction(WorldAbilityAction action)
	{
		if (NoWorld()) { return; }

		var world = TileWorld.Primary;

		var owners = world.Owners;
		var caster = owners.UserOwner;
		// An Enemy cast comes from the attacker side unless the user is the attacker, in which
		// case the defender casts. Any other caster value uses the user's own owner.
		if (action.caster == AbilityTargets.Enemy)
		{
			caster = owners.GetOwner((int)BattleSide.Attacker);
			if (caster == owners.UserOwner) { caster = owners.GetOwner((int)BattleSide.Defender); }
		}

		// Every listed ability is cast at once from the caster's entity onto itself, at the
		// action's x, y position with z of 0.
		var data = new CastData(caster.Entity, caster.Entity, new Vector3(action.x, action.y));
		foreach (var abilityTemplate in action.abilities)
		{
			caster.Abilities.CastCustomAbilityImmediately(abilityTemplate, data);
		}
	}

	void WorldWaitAction(WorldWaitAction action)
	{
		var world = TileWorld.Primary;
		if (world == null) { return; }

		// World-bound waits yield the raw seconds value to the entity's task. Other waits use
		// WaitForSeconds in a coroutine on Session.
		if (action.worldBound)
		{
			world.Owners.UserOwner.Entity.StartTask(WorldWaitTask(action), world.Owners.UserOwner);
		}
		else
		{
			Session.Instance.StartCoroutine(WaitCoroutine(action));
		}
	}

	IEnumerator WorldWaitTask(WorldWaitAction action)
	{
		yield return action.seconds;
		Session.Instance.Actions.Run(action.actions);
	}

	IEnumerator WaitCoroutine(WorldWaitAction action)
	{
		yield return new WaitForSeconds(action.seconds);
		Session.Instance.Actions.Run(action.actions);
	}

	void WorldPauseAction(WorldPauseAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.Paused = action.pause;
	}

	void PanCameraAction(PanCameraAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.DisplayBridge.Panning = action;
	}

	void ZoomCameraAction(ZoomCameraAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.DisplayBridge.CameraZooming = action;
	}

	void SetTitanGivenAction(SetTitanGivenAction action)
	{
		if (NoWorld() || action.titan == null) { return; }

		var setup = TileWorld.Primary.Setup;
		// The action is skipped when the same titan is already given at an equal or higher level.
		// For example, with level 5 given, action level 3 does nothing and level 7 changes the
		// titan.
		if (setup.TitanGiven != null && setup.TitanGiven.id == action.titan.id && setup.TitanLevel >= action.level) { return; }

		var level = action.level;
		// A level of zero or less means the player's own level for that titan. Rarity comes from
		// TitanUtils unless the action sets one.
		if (level <= 0) { level = Session.Instance.Profile.Titans.GetTitanLevel(action.titan); }

		var rarity = TitanUtils.GetRarity(action.titan);
		if (action.rarity != null) { rarity = action.rarity; }

		TileWorld.Primary.AttackerState.ChangeTitan(action.titan, level, rarity);
	}

	void LockCameraAction(LockCameraAction action)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.DisplayBridge.CameraLocking = action;
	}

	void ShakeCameraAction(ShakeCameraAction action)
	{
		if (WorldView.Current)
		{
			WorldView.Current.Camera.Shake(action.intensity, action.time);
		}
	}

	void SetDeployZone(SetDeployZone zone)
	{
		if (NoWorld()) { return; }
		TileWorld.Primary.Inputs.SetDeployRect(zone);
	}

    void UseBoostAction(UseBoostAction action)
    {
        if (NoWorld()) { return; }
        var attackerState = TileWorld.Primary.FindComponent<WorldAttackerState>();
        if (attackerState != null)
        {
            Logger.InfoCh("actions", "Using boost " + action.boost.id);
            attackerState.AddBoost(action.boost);
        }
    }

    void GiveSquadsAction(GiveSquadsAction action)
    {
        if (NoWorld()) { return; }
        var attackerState = TileWorld.Primary.FindComponent<WorldAttackerState>();
        if (attackerState == null) { Logger.WarnCh("actions", "Couldn't find attacker state to run action ", this); return; }

        attackerState.GiveSquadsAction(action);
    }

	void WorldBattleParamsAction(WorldBattleParamsAction action)
	{
		if (NoWorld()) { return; }

		var world = TileWorld.Primary;
		var director = world.FindComponent<BattleDirector>();
		// A missing director matters only when loseIfNoTroopsLeft is something other than
		// DontCare. Otherwise the director settings are skipped, and showResultScreen is still
		// applied.
		if (director == null && action.loseIfNoTroopsLeft != BooleanOrDontCare.DontCare) { Logger.WarnCh("actions", "Couldn't find director to run action ", this); return; }
        if (director != null)
        {
            director.LoseIfNoTroops = ConfigUtils.NewValueIfWeCare(director.LoseIfNoTroops, action.loseIfNoTroopsLeft);
            director.WinFromCastleDestroy = ConfigUtils.NewValueIfWeCare(director.WinFromCastleDestroy, action.winFromCastleDestroy);
        }

        world.Setup.ShowResultScreen = ConfigUtils.NewValueIfWeCare(world.Setup.ShowResultScreen, action.showResultScreen);
	}

	void EndBattleAction(EndBattleAction action)
	{
		if (NoWorld()) { return; }

		var world = TileWorld.Primary;
		var director = world.FindComponent<BattleDirector>();
		// Once the director has finished, the action is ignored, so a second EndBattleAction does
		// not call OnEndedInput again.
		if (director == null || director.Stage == BattleDirectorStage.Finished) { return; }

		director.AttackerWon = ConfigUtils.NewValueIfWeCare(director.AttackerWon, action.attackerWon);
		director.OnEndedInput();
	}

	void ManaAction(ManaAction action)
	{
		if (NoWorld()) { return; }

		var attackerState = TileWorld.Primary.FindComponent<WorldAttackerState>();
		if (attackerState != null)
		{
			if (action.add)
			{
				attackerState.World.WorldSession.RecordInteractionLog("Action add mana: {0}", action.value);
				attackerState.AddMana(action.value);
			}
			else
			{
				// Set mode becomes a relative add. For example, current mana 3 with a target of 10
				// adds 7, and a target of 1 adds -2; the log records this difference, not the
				// target.
				int diff = action.value - attackerState.Mana;
				attackerState.World.WorldSession.RecordInteractionLog("Action set mana: {0}", diff);
				attackerState.AddMana(diff);
			}
		}
	}
}
