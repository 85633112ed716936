/*
 * Battle-bar buttons for deploying spells and troop squads. The spell button is configured by
 * SetSpell, and Refresh(mana) records whether the spell is affordable in wasReady. That flag picks
 * the visible sprite, turns particle emission on or off, and allows the slow-down while dragging.
 * The spell's TryDeploy queues a cast at the nearest deployable tile; in the last slot it can also
 * start a timed precast slow-down, which Update ends. The troop button shows one squad and stacks
 * later squads from the same portal in TroopQueue. When a squad's state becomes Spent, it moves to
 * the next queued squad, or swaps itself for a command button and destroys itself. Both buttons
 * change the shared WorldView.Current.TickRate, so the order of drag end, precast end and other
 * speed changes decides the final rate.
 */
using System.Collections.Generic;
using Holoville.HOTween;
using System;
using com.torvinex.wolf.config;
using UnityEngine;
using com.torvinex.wolf.model;
using System.Linq;

/// <summary>
/// Spell deploy button.
/// </summary>
public class DeploySpellButton : BattleDeployButton
{
	public Spell Spell;
	public UIScalingSprite SpellSprite;
	public UIScalingSprite DisabledSpellSprite;
	public UIScalingSprite DraggingSpellSprite;
	public float LowerTopHeight;
	public float HigherTopHeight;
	public float BottomHeight;
	public ParticleSystem[] AvailableToSpendEffects;
	public GameObject TooltipHolder;

	/// <summary>
	/// Set in SetSpell and read by CanStartDeploy, so SetSpell must run before any deploy attempt.
	/// </summary>
	private WorldAttackerState attackerState;
	/// <summary>
	/// Zero-based slot. Sound event and highlight names use index+1, and the precast starts only
	/// when this equals lastSpellIndex.
	/// </summary>
	private int spellIndex;
	private int lastSpellIndex = 2;	// Should be 3 spells
	private bool isPrecasting;
	/// <summary>
	/// Real-time deadline for the precast slow-down, with 0 meaning none is running. While it is
	/// nonzero, ending a drag leaves the tick rate alone.
	/// </summary>
	float precastExpirationTime;
	private bool isDragging;
	/// <summary>
	/// Affordability from the last Refresh call. It controls sprite choice, particle emission and
	/// the drag slow-down.
	/// </summary>
	bool wasReady;

	public void SetSpell(TileWorld world, Spell spell, int index, int numSpells)
	{
		this.Spell = spell;
		this.spellIndex = index;
		// For example, 3 spells give a last index of 2, so only the third slot can start a
		// precast.
		this.lastSpellIndex = numSpells-1;
		this.attackerState = world.FindComponent<WorldAttackerState>();
		string tooltipKey = "spell-name-tooltip";
		// Filled into the translated tooltip, with the literal pattern as fallback text when no
		// translation exists.
		Dictionary<string, string> placeholders = new Dictionary<string, string> {
			{"spell", Lang.Tran(this.Spell.Template.name)},
			{"rank", spell.Level.ToString()},
			{"rarity", TitanUtils.GetRarityNameColoured(spell.TitanRarity)}
		};
		string processedTxt = Lang.Tran(tooltipKey, placeholders, "[spell] - Rank [rank], [rarity]"); // Performs placeholder replacement.
		SetText(processedTxt, 0);
		SetText (SpellUtils.GetDetailTextForSpell(spell), 1);
		// Slot 0 gets the highlight key "spell-deploy-1".
		if (Highlight) 
			Highlight.SetHighlightKey("spell-deploy-" + (index+1));
		ConfigExtensions.LoadUiImageInto(this.Spell.Template, this.SpellSprite);
		// The drag and disabled sprites get the same image as the normal one, then are greyed.
		if(DraggingSpellSprite)
		{
			ConfigExtensions.LoadUiImageInto(this.Spell.Template, this.DraggingSpellSprite);
			UIUtils.Grayscale(this.DraggingSpellSprite);
		}
		if(DisabledSpellSprite)
		{
			ConfigExtensions.LoadUiImageInto(this.Spell.Template, this.DisabledSpellSprite);
			UIUtils.Grayscale(this.DisabledSpellSprite);
		}
		// Hidden until HandleOnPress shows it while the button is held.
		GameObjectUtils.SetActiveIfExists(TooltipHolder, false);
	}
	public override void SetDragging(bool dragging)
	{
		base.SetDragging(dragging);
		isDragging = dragging;
		if (dragging) {
			if(this.Spell != null && this.Spell.Template != null)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag {0} l{1}", this.Spell.Template.id, this.Spell.Level);
			// Slows the game only if the spell is affordable and the configured scale is strictly
			// between 0 and 1. For example, 0.5 halves the rate, while 0 or 1 and above leave it
			// unchanged.
			float gameSpeedSpellDrag = Config.WorldConfig.spellDragGameTimeScale;
			if (wasReady && gameSpeedSpellDrag > 0 && gameSpeedSpellDrag < 1)
				WorldView.Current.TickRate = gameSpeedSpellDrag;
		} else {
			if(WorldView.Current)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag END");
			// Skipped while a precast is running, so its slow-down continues until Update ends it.
			if (precastExpirationTime == 0)
				WorldView.Current.TickRate = 1;
		}
		UpdateSpriteState();
	}

	protected override void HandleOnPress(ButtonSymbol button, bool pressed)
	{
		base.HandleOnPress(button, pressed);
		GameObjectUtils.SetActiveIfExists(TooltipHolder, pressed);
	}
	public void Refresh(int mana)
	{
		// For example, with 5 mana and a spell costing 6, this is false.
		bool playerCanAfford = mana >= this.Spell.Template.mana;
		// The ready sound plays only on the change from unaffordable to affordable, and not in the
		// first 10 ticks of the primary world.
		if(!wasReady && playerCanAfford && TileWorld.Primary != null && TileWorld.Primary.TickNumber > 10)
		{
			Sound.PostEvent("spell_fill_ready_level" + (spellIndex + 1));
		}
		wasReady = playerCanAfford;
		UpdateSpriteState();
	}

	void UpdateSpriteState()
	{
		// The drag sprite needs affordability, an active drag and an assigned sprite. The disabled
		// sprite needs unaffordability and an assigned sprite. Any other case, including missing
		// optional sprites, shows the normal sprite.
		if (wasReady && isDragging && DraggingSpellSprite) {
			GameObjectUtils.SetActiveIfExists(DraggingSpellSprite, true);
			GameObjectUtils.SetActiveIfExists(DisabledSpellSprite, false);
			GameObjectUtils.SetActiveIfExists(SpellSprite, false);
		} else if (!wasReady && DisabledSpellSprite) {
			GameObjectUtils.SetActiveIfExists(DraggingSpellSprite, false);
			GameObjectUtils.SetActiveIfExists(DisabledSpellSprite, true);
			GameObjectUtils.SetActiveIfExists(SpellSprite, false);
		} else {
			GameObjectUtils.SetActiveIfExists(DraggingSpellSprite, false);
			GameObjectUtils.SetActiveIfExists(DisabledSpellSprite, false);
			GameObjectUtils.SetActiveIfExists(SpellSprite, true);
		}
		
		SetAvailableToSpendEffects(wasReady);
	}

	void SetAvailableToSpendEffects (bool canSpend)
	{
		// Null entries are skipped, and emission follows the affordability flag.
		if (AvailableToSpendEffects != null) {
			foreach (var availableEffect in AvailableToSpendEffects) {
				if (availableEffect)
					availableEffect.enableEmission = canSpend;
			}
		}
	}
	
	public override void AddRadiusView(BattleSpellsBar spellsBar, List<DeployRadiusView> radiusViews)
	{
		TroopTemplate spawnedTroop = TileWorld.Primary.Inputs.GetSpellSpawnedTroop(Spell);

		// The mana overlay is always added first, before the spell's troop or spell radius.
		radiusViews.Add(DeployManaOverlay.Create(this.Spell.Template, spellsBar));

		// Determine if we show the Troop radius, or the Spell radius.
		int indexOfSpellTag = Array.FindIndex(this.Spell.Template.tags, s => s == "ignoreTroopDeploy");
		// A spell tagged "ignoreTroopDeploy" shows its spell radius even if it spawns a troop.
		if (spawnedTroop != null && indexOfSpellTag == -1)
		{
			radiusViews.Add(DeployTroopRadiusView.Create(spawnedTroop, this.Spell));	// Show Troop which the Spell is spawning (Glyph of Trogg, Call to War).
		}
		else
		{
			radiusViews.Add(DeploySpellRadiusView.Create(this.Spell));	// We're showing Spell
		}
	}

	public override bool CanStartDeploy()
	{
		return attackerState.CanSpendSpell(this.Spell);
	}

	//returns true if successfully deploys a spell
	public override bool TryDeploy(TilePosition tile)
	{
		// Drops only count while a drag is active.
		if (!isDragging)
			return false;
		var attackerEntity = TileWorld.Primary.OffensiveOwner.Entity;
		CastData data = new CastData(attackerEntity, attackerEntity, new Vector3(tile.x, tile.y));
		TileWorld world = TileWorld.Primary;
		InputProvider input = world.InputProvider;
		// The nearest deployable tile may differ from the drop tile; null means there is no valid
		// spot.
		TilePosition? positionToSpawnIfSuccessful = world.Inputs.GetDeployablePositionNear(tile.x,tile.y, Spell);
		
		{
			// The target check uses CastData built from the drop tile, not the adjusted spawn
			// tile. All three conditions must hold, or nothing is queued and false is returned.
			if(CanStartDeploy() && positionToSpawnIfSuccessful!=null && Spell.FindEligibleTargets(data).Count>0)
			{
				input.AddSpellDeploy(positionToSpawnIfSuccessful.Value.x, positionToSpawnIfSuccessful.Value.y, Spell);

				// If this is the last spell, and precast is on, activate it.
				if(Config.Shared.battleConfig.spellPrecastDuration > 0.0f && this.spellIndex == this.lastSpellIndex)
				{
					// Config keeps the precast off when the duration is 0 or less.
					WorldView.Current.TickRate = Config.Shared.battleConfig.spellPrecastTimeScale;
					// Measured with realtimeSinceStartup, so the length does not depend on the
					// tick rate this code changes.
					this.precastExpirationTime = Time.realtimeSinceStartup + Config.Shared.battleConfig.spellPrecastDuration;

					// Spawn cool particle effect for the battlefield
					if(this.Spell.Template.precastEffect!=null)
					{
						// Tile y becomes world z, and the effect sits at height 0.
						Instantiate(ResourceLoader.Instance.Load(this.Spell.Template.precastEffect), 
						            new Vector3(positionToSpawnIfSuccessful.Value.x,0,(float)positionToSpawnIfSuccessful.Value.y), 
						            Quaternion.identity);
					}
				}
				return true;
			}
		}
		return false;
	}

	void Update()
	{
		// Sets the rate straight back to 1 once the deadline passes, whatever other speed change
		// is active.
		if (this.precastExpirationTime > 0 && Time.realtimeSinceStartup > this.precastExpirationTime) {
			WorldView.Current.TickRate = 1.0f;
			this.precastExpirationTime = 0.0f;
		}

		// The tooltip closes as soon as a touch is no longer over UI.
		if (TooltipHolder && TooltipHolder.activeSelf && !SARootUI.IsTouchHittingUI (false)) {
			TooltipHolder.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Upper section: to TopOfArrows
	/// Middle section: to TopOfScreen
	/// Lower section; To Bottom of Screen
	/// </summary>
	public void OnDrawGizmos()
	{
		// Editor-only guide boxes, 10 units wide. HigherTopHeight goes above the origin,
		// LowerTopHeight below it, and BottomHeight below that. For example, with LowerTopHeight 2
		// and BottomHeight 3, the bottom box is centred at -3.5.
		float maxWidth = 10.0f;
		Gizmos.matrix = this.transform.localToWorldMatrix;
		Gizmos.DrawWireCube(new Vector3(0.0f, this.HigherTopHeight * 0.5f, 0.0f), new Vector3(maxWidth, this.HigherTopHeight, 0.1f));
		Gizmos.DrawWireCube(new Vector3(0.0f, -this.LowerTopHeight * 0.5f, 0.0f), new Vector3(maxWidth, this.LowerTopHeight, 0.1f));
		Gizmos.DrawWireCube(new Vector3(0.0f, -this.LowerTopHeight - this.BottomHeight * 0.5f, 0.0f), new Vector3(maxWidth, this.BottomHeight, 0.1f));
	}
}

/// <summary>
/// Troop deploy button. This is a lil' more complicated because troops stack up like a hand of cards, based off of the portals they come out of.
/// </summary>
public class DeployTroopButton : BattleDeployButton, Symbolic {
	/// <summary>
	/// Allow downstream objects to swap this button with another prefab type.
	/// </summary>
	public delegate BattleDeployButton SwapRequestDelegate(BattleDeployButton from, BattleDeployButton toPrefab, bool replace);

	/// <summary>
	/// Pass the SwapDelegation in order to be replaced with other deployable things.
	/// </summary>
	public SwapRequestDelegate SwapWithPrefabRequest;
	/// <summary>
	/// The prefab offered to SwapWithPrefabRequest when this squad runs out and has a commandable
	/// tag.
	/// </summary>
	[SerializeField]
	private CommandTroopButton commandTroopButtonPrefab;


	/// <summary>
	/// Associated squad object from Battle.
	/// </summary>
	public Squad ActiveTroopSquad { get; private set; }

	/// <summary>
	/// The rest of the troops waiting to be deployed in a group.
	/// </summary>
	public Queue<TroopInfo> TroopQueue { get; private set; }

	/// <summary>
	/// Index keeps the squad's slot so that its highlight key can be rebuilt when it becomes
	/// active.
	/// </summary>
	public struct TroopInfo
	{
		public Squad Squad;
		public int Index;
	}

	/// <summary>
	/// The sprite that identifies the troop.
	/// </summary>
	public UIScalingSprite TroopSprite;

	/// <summary>
	/// Tooltip.
	/// </summary>
	public GameObject TooltipHolder;

	/// <summary>
	/// Child objects for mapping extra troops which are in the queue.
	/// </summary>
	public List<TroopStackTween> ExtraTroopDisplays;

	/// <summary>
	/// The fade currently running, if any. It is cleared when the fade-in completes and killed in
	/// OnDestroy.
	/// </summary>
	private Tweener tween;

	public void Start ()
	{
		// Fades in from 0 to full visibility over 0.5 seconds.
		Visibility = 0.0f;
		var tparms = new TweenParms().NewProp("Visibility", 1.0f).OnComplete((p_callbackData) => { tween = null; });
		tween = HOTween.To(this, 0.5f, tparms);
	}

	public void SetSquad (Squad squad, int index)
	{
		SetActiveSquad(squad);
		// A squad that is already queued or spent never shows as a deploy button; the button is
		// replaced right away without a fade.
		if(squad.State != Squad.SquadSpendState.NotSpent)
		{
			TryReplaceWithCommandable(false);
		}
		else
		{
			RefreshSquad(squad, index);
		}
		
		// Each SetSquad starts an empty queue and hides every stack display, so AddSquad must come
		// after SetSquad.
		TroopQueue = new Queue<TroopInfo>();
		for(int i = 0; i < ExtraTroopDisplays.Count; i++)
		{
			ExtraTroopDisplays[i].Reset(active: false, start: 0);
		}
		GameObjectUtils.SetActiveIfExists(TooltipHolder, false);


	}

	/// <summary>
	/// The old squad is unsubscribed before switching, so HandleSquadStateChanged only sees the
	/// current squad. Passing null leaves the button with no squad.
	/// </summary>
	private void SetActiveSquad (Squad squad)
	{
		// Disconnect from old squad
		if(ActiveTroopSquad != null)
		{
			this.ActiveTroopSquad.StateChagned -= this.HandleSquadStateChanged;
		}

		// Hook into the new squad.
		ActiveTroopSquad = squad;
		if(squad != null)
		{
			squad.StateChagned += this.HandleSquadStateChanged;
		}
	}

	private void RefreshSquad (Squad squad, int index)
	{
		// Without a primary world the boost is 0, so the count and list show the unboosted squad.
		int squadBoost = TileWorld.Primary == null ? 0 : TileWorld.Primary.AttackerState.GetSquadSizeBoostAmount();
		SetText("x" + squad.GetNumTroops(squadBoost), 0);

		if(Highlight)
			Highlight.SetHighlightKey("troop-deploy-" + (index+1));
		ResourceLoader.Instance.LoadInto(this.TroopSprite, squad.Portrait);
		SetText(squad.GetTroopSourceName(), 1);
		SetText(squad.GetTroopListString(squadBoost), 2);
	}

	/// <summary>
	/// Enqueued squads fill stack displays from index 0 upward, because each one uses the queue
	/// count before it is added.
	/// </summary>
	internal void AddSquad(Squad squad, int index)
	{
		// Only squads from the same portal join the queue.
		if(ActiveTroopSquad.PortalTroop == squad.PortalTroop)
		{
			// Add to the queue.
			ExtraTroopDisplays[TroopQueue.Count].Reset(true, 1);
			ExtraTroopDisplays[TroopQueue.Count].Transition(0.0f);
			TroopQueue.Enqueue(new TroopInfo() {
				Squad = squad,
				Index = index	// Associate the location of the portal.
			});
		}
	}

	/// <summary>
	/// Unhooks the event so a destroyed button no longer receives squad state changes.
	/// </summary>
	void OnDestroy()
	{
		if(ActiveTroopSquad != null)
		{
			ActiveTroopSquad.StateChagned -= this.HandleSquadStateChanged;
		}

		if(this.tween != null)
			tween.Kill();
	}

	protected override void HandleOnPress(ButtonSymbol button, bool pressed)
	{
		base.HandleOnPress(button, pressed);
		GameObjectUtils.SetActiveIfExists(TooltipHolder, pressed);
	}

	public override void SetDragging(bool dragging)
	{
		if (dragging) {
			if (ActiveTroopSquad != null)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag {0}", ActiveTroopSquad.Id);
		} else {
			if (ActiveTroopSquad != null)
				WorldView.Current.World.WorldSession.RecordInteractionLog("Drag END");
		}
		base.SetDragging(dragging);
	}

	public override bool TryDeploy(TilePosition tile)
	{
		TileWorld battleWorld = TileWorld.Primary;
		TilePosition? depPos = battleWorld.Inputs.GetDeployablePositionNear (tile.x, tile.y, ActiveTroopSquad.SampleTroop, 2);
		if(ActiveTroopSquad.State == Squad.SquadSpendState.NotSpent && depPos != null){
			// Marked Queued at once, so a second drop fails the NotSpent check before the input is
			// processed.
			ActiveTroopSquad.State = Squad.SquadSpendState.Queued;
			battleWorld.InputProvider.AddTroopDeploy(depPos.Value.x, depPos.Value.y, ActiveTroopSquad);
			return true;
		}
		return false;
	}

	void Update()
	{
		if (TooltipHolder && TooltipHolder.activeSelf && !SARootUI.IsTouchHittingUI (false)) {
			TooltipHolder.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Reacts only when the squad becomes Spent; other state changes are ignored.
	/// </summary>
	private void HandleSquadStateChanged ()
	{
		// When spent, dequeue.
		if(ActiveTroopSquad.State == Squad.SquadSpendState.Spent)
		{
			// If there are more troops, then swap out what this button is displaying for the next item in the queue.
			if(TroopQueue.Count > 0)
			{
				TroopInfo nextTroop = TroopQueue.Dequeue();
				SetActiveSquad(nextTroop.Squad);
				// After the dequeue, the queue count indexes the highest filled display. For
				// example, with two queued squads, one remains, and display 1 collapses.
				RefreshSquad(nextTroop.Squad, nextTroop.Index);

				// Collapse the lower stack entry.
				ExtraTroopDisplays[TroopQueue.Count].Transition(1.0f, true);
			}
			else
			{
				// There are no troops left. Get rid of ourselves.
				TryReplaceWithCommandable(true);
			}
		}
	}

	private void TryReplaceWithCommandable (bool animateOut)
	{
		// Disabled first so the button takes no more presses while it is being replaced or faded.
		Button.Disable();
		// A swap needs a listener, an assigned prefab and a non-empty commandable tag. Either way,
		// this button is then destroyed.
		if (SwapWithPrefabRequest != null && commandTroopButtonPrefab && !string.IsNullOrEmpty(CommandableEntityUtils.GetCommandableTag(ActiveTroopSquad)))
		{
			BattleDeployButton newSwap = SwapWithPrefabRequest(this, this.commandTroopButtonPrefab, true);
			if(newSwap)
			{
				CommandTroopButton commandTroop = newSwap as CommandTroopButton;
				commandTroop.SetCommandSquad(ActiveTroopSquad);
			}
		}

		if (animateOut)
		{
			var tparms = new TweenParms().NewProp("Visibility", 0.0f).OnComplete((p_callbackData) => {
				// Checks that the object still exists when the fade completes, before destroying
				// it.
				if(this)
					Destroy(this.gameObject);
			});
			tween = HOTween.To(this, 0.5f, tparms);

		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	public override void AddRadiusView(BattleSpellsBar spellsBar, List<DeployRadiusView> radiusViews)
	{
		TroopTemplate template = this.ActiveTroopSquad.SampleTroop;
		if(template!=null)
		{
			radiusViews.Add(DeployTroopRadiusView.Create(template));
		}
	}
		
	/// <summary>
	/// Visibility is scaled against the collapse ratio and clamped to 0–1. For example, with a
	/// ratio of 0.5, a Visibility of 0.25 gives 0.5, and anything from 0.5 up gives 1.
	/// </summary>
	public override float StackPercent {get {return Mathf.Clamp(this.Visibility / BattleDeployButton.STACK_COLLAPSE_RATIO, 0.0f, 1.0f);}}
}
