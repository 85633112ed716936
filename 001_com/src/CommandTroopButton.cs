/*
 * Button for ordering an already deployed commandable troop. SetCommandSquad stores the squad's
 * commandable tag and starts the button hidden. Update searches the user owner for a commandable
 * with that tag until one appears, then fades the button in and can add an overlay on the troop so
 * a drag can start from the troop itself. Each frame it shows the remaining ammo and time and
 * enables the button. When the entity is removed, it fades out, cancels any deploy and destroys
 * itself. TryDeploy sends the command to the drop tile, but rejects drops too close to the troop
 * when the drag started from the troop.
 */
using UnityEngine;
using com.torvinex.wolf.model;
using Holoville.HOTween;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class CommandTroopButton : BattleDeployButton, Symbolic {
	/// <summary>
	/// Minimum distance from the troop when a command is dragged from the troop itself.
	/// </summary>
	private const float DragMinRange = 5.0f;
	/// <summary>
	/// Read by Update to find the commandable; it stays unset until SetCommandSquad runs.
	/// </summary>
	private string commandTag;
	private CommandableEntityWDisplay commandable;

	[SerializeField]
	private CommandTroopOverlayUI commandOverlay;

	[SerializeField]
	private GameObject readyNode;

	[SerializeField]
	private GameObject dragonIcon;

	[SerializeField]
	private GameObject griffinIcon;

	/// <summary>
	/// True from the overlay's press until its release. This widens the minimum range used by
	/// AddRadiusView and TryDeploy.
	/// </summary>
	private bool draggingFromTroop;

	public void SetCommandSquad(Squad squad)
	{
		// The griffin icon shows only for a titan-troop squad with a roost troop whose companion
		// is a temporary battle troop. Every other squad shows the dragon icon.
		bool isGriffin = ShouldShowGriffinIcon(squad);
		// Toggle icon for Dragon or Griffin
		if(dragonIcon != null)
		{
			dragonIcon.SetActive(!isGriffin);
		}
		if (griffinIcon != null)
		{
			griffinIcon.SetActive(isGriffin);
		}

		commandTag = CommandableEntityUtils.GetCommandableTag(squad);
		this.Visibility = 0.0f;
	}

	private bool ShouldShowGriffinIcon(Squad squad)
	{
		if (squad.DeployType == BattleSquadTO.DeployType.TitanTroop && squad.RoostTroop != null)
		{
			TitanTemplate companion = model.player.PlayerTimeLimitedGriffins.GetCompanion(squad.RoostTroop.id, Config.Shared.titans);
			return companion != null && companion.isTemporaryBattleTroop;
		}
		return false;
	}

	void Update()
	{
		// The lookup repeats every frame until the commandable exists, so the button can be
		// created before the troop spawns.
		if (this.commandable == null && TileWorld.Primary != null)
		{
			this.commandable = TileWorld.Primary.Owners.UserOwner.FindCommandable(commandTag) as CommandableEntityWDisplay;
			if (commandable != null)
			{
				// Fades in once, on the frame the commandable is first found.
				HOTween.To(this, 0.5f, "Visibility", 1.0f, false, EaseType.EaseInQuad, 0);
				if (commandOverlay && GameFeatures.Instance.Battle_CommandFromDraggingTroop)
				{
					CommandTroopOverlayUI commandButton = WorldView.Current.AddOverlayUiPrefab<CommandTroopOverlayUI>(commandOverlay);
					commandButton.Set(commandable);
					// draggingFromTroop is set before OnPress runs and cleared only after OnPress
					// runs on release. This way, handlers called from OnPress still see it set.
					commandButton.Pressed += (bool pressed) =>
					{
						if(pressed)
						{
							draggingFromTroop = true;
						}
						if (OnPress != null)
							OnPress.Invoke(this, pressed);
						if (!pressed)
							draggingFromTroop = false;
					};
				}
			}
		}

		if (commandable != null)
		{
			// The ready marker needs ammo above 0 and no transition in progress.
			GameObjectUtils.SetActiveIfExists(readyNode, commandable.CommandAmmoLeft > 0 && !Transition.Transitioning);
			// A negative ammo or time value shows empty text instead of a number.
			SetText(commandable.CommandAmmoLeft >= 0 ? "x" + commandable.CommandAmmoLeft : string.Empty, 0);
			SetText(commandable.CommandSecondsLeft >= 0 ? DateUtils.CreateFriendlyTimeSpanString(Mathf.CeilToInt(commandable.CommandSecondsLeft), string.Empty) : string.Empty, 1);

			// Destroy the menu if the entity is removed.
			if (commandable.Entity.IsRemoved && this.Visibility >= 1.0f)
			{
				// Dropping Visibility just below 1 stops the removal branch from running again on
				// later frames while the fade plays.
				this.Visibility = 0.99f;
				TweenParms args = new TweenParms()
					.NewProp("Visibility", 0.0f)
					.OnComplete((p_callbackData) => {
					if(this)
					{
						Destroy(this.gameObject);
					}
				});
				HOTween.To(this, 0.5f, args);
				this.CancelDeploy();
			}
		}
		if(Button)
		{
			// Updated every frame, so the button turns off when ammo reaches 0 or the entity is
			// removed.
			Button.Enabled = CanStartDeploy();
		}
	}

	/// <summary>
	/// Detect drag start and end so that WA can analyse drag behaviour
	/// </summary>
	public override void SetDragging(bool dragging)
	{
		if (dragging) {
			if (this.commandable != null)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag {0}", commandable.CommandTag);
		} else {
			if (this.commandable != null)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag END");
		}
		base.SetDragging(dragging);
	}

	/// <summary>
	/// Stays 1 until the entity is removed, then follows Visibility as the button fades out.
	/// </summary>
	public override float StackPercent {get {return this.commandable == null || !this.commandable.Entity.IsRemoved ? 1.0f : this.Visibility;}}

	public override bool CanStartDeploy()
	{
		// Only an ammo count of exactly 0 blocks deploying; negative counts still allow it.
		return this.commandable != null && !this.commandable.Entity.IsRemoved && this.commandable.CommandAmmoLeft != 0;
	}

	public override void AddRadiusView(BattleSpellsBar spellsBar, List<DeployRadiusView> RadiusViews)
	{
		if(this.commandable != null && this.commandable.CommandAmmoLeft != 0 && !this.commandable.Entity.IsRemoved)
		{
			// The minimum range is 5 when dragging from the troop, otherwise 0.
			RadiusViews.Add(DeployCommandRadiusView.Create(this.commandable, draggingFromTroop ? DragMinRange : 0.0f));
		}
	}

	public override bool TryDeploy(TilePosition tile)
	{
		// With the default range, a drop less than 5 units from the troop's centre is refused when
		// the drag started on the troop.
		if(draggingFromTroop && Vector3.Distance(new Vector3(tile.x, tile.y), this.commandable.Entity.CenterPosition) < DragMinRange)
		{
			return false;
		}
		if(this.commandable.Entity.IsRemoved)
		{
			return false;
		}
		TileWorld battle = TileWorld.Primary;
		battle.InputProvider.AddCommandUnit(this.commandable.CommandTag, tile.x, tile.y);
		return true;
	}
}
