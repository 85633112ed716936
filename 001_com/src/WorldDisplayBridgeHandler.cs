/*
 * Keeps the world view's HUD and camera in step with the world's display bridge. SetWorld
 * subscribes to four bridge events and applies each current value at once, so the view starts
 * matching the bridge. OnDestroy removes those handlers when SetWorld has been called.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class WorldDisplayBridgeHandler : MonoBehaviour
{
	private WorldView View;
	private TileWorld World;

	public void SetWorld(TileWorld world)
	{
		View = GetComponent<WorldView>();
		World = world;
		var bridge = World.DisplayBridge;
		bridge.HudChanged += HandleHudChanged;
		HandleHudChanged(World.DisplayBridge.Hud);

		bridge.CameraLockingChanged += HandleCameraLockingChanged;
		HandleCameraLockingChanged(bridge.CameraLocking);

		bridge.PanningChanged += HandlePanningChanged;
		// Applies the current pan after subscribing to panning.
		HandlePanningChanged(bridge.Panning);

		bridge.CameraZoomingChanged += HandleZomingChanged;
		HandleZomingChanged(bridge.CameraZooming);
	}

	void HandleHudChanged(SetHudAction hud)
	{
		// A null action is treated like NoHud: the HUD is closed and the reference cleared.
		if (hud == null || hud.type == HudType.NoHud)
		{
			if (View.HudUi)
				View.HudUi.Close();
			View.HudUi = null;
		}
		else if (hud.type == HudType.Battle)
		{
			bool newUi = false;
			// An existing BattleHud is kept and only its visibility changes; any other HUD is
			// closed first. CanExit is set only when the HUD is created.
			if (!(View.HudUi is BattleHud))
			{
				newUi = true;
				if (View.HudUi)
					View.HudUi.Close();
				View.HudUi = BattleHud.Show();
				View.HudUi.CanExit = hud.canExit;
			}
			// A newly created visible battle HUD is first set hidden and then shown with the
			// second argument true, so it always starts from hidden.
			if (!hud.hidden && newUi)
			{
				View.HudUi.SetVisible(false, false);
				View.HudUi.SetVisible(true, true);
			}
			else
				View.HudUi.SetVisible(!hud.hidden, !newUi);
		}
		else if (hud.type == HudType.Scout)
		{
			bool newUi = false;
			if (!(View.HudUi is ScoutingHud))
			{
				newUi = true;
				if (View.HudUi)
					View.HudUi.Close();
				View.HudUi = ScoutingHud.Show();
				if (View.HudUi)
					View.HudUi.CanExit = hud.canExit;
			}
			if (View.HudUi)
				View.HudUi.SetVisible(!hud.hidden, !newUi);
		}
		else if (hud.type == HudType.Selectable && !(View.HudUi is WorldSelectableUI))
		{
			// An existing WorldSelectableUI is left alone, and the hidden flag is not applied to
			// this HUD type.
			if (View.HudUi)
				View.HudUi.Close();
			View.HudUi = WorldSelectableUI.Create();
			View.HudUi.CanExit = hud.canExit;
		}
	}
	void HandlePanningChanged(PanCameraAction pan)
	{
		if (pan != null && View)
		{
			if (pan.selector != null)
			{
				// With a selector, the first matching entity's centre is the target and
				// pan.x/pan.y are ignored; no match only logs a warning.
				var entity = World.Entities.Entities.Find(e => e.Matches(pan.selector));
				if (entity != null)
					View.Camera.PanToPosition(entity.CenterPosition.x, entity.CenterPosition.y, pan.seconds);
				else
					Logger.WarnCh("actions", "Could not find building to pan to.");
			}
			else
				View.Camera.PanToPosition(pan.x, pan.y, pan.seconds);
		}
	}
	void HandleZomingChanged(ZoomCameraAction zoom)
	{
		if (zoom != null && View)
			View.Camera.AnimateFOV(zoom.fov, zoom.seconds);
	}

	void HandleCameraLockingChanged(LockCameraAction locking)
	{
		if (locking != null && View)
			View.Camera.Draggable = !locking.locked;
	}
	void OnDestroy()
	{
		// World stays null if SetWorld was never called, and then there are no handlers to remove.
		if (World != null)
		{
			var bridge = World.DisplayBridge;
			bridge.HudChanged -= HandleHudChanged;
			bridge.CameraLockingChanged -= HandleCameraLockingChanged;
			bridge.PanningChanged -= HandlePanningChanged;
			bridge.CameraZoomingChanged -= HandleZomingChanged;
		}
	}
}
