/*
 * Panel for a building that hosts either a titan (as a defence or roost) or a troop with a
 * companion titan. Populate wires the buttons, then Setup records the building's entity in
 * selectedDefence and fills the portrait, countdown and labels from it. The change button sends
 * troop junctions to a beast-select event and titan junctions to the titan browser. The browser's
 * selection callback swaps the titan, redraws the world highlight and re-runs Setup through
 * Refresh. A rooster badge shows how many filtered titans exceed the count stored when the browser
 * was last opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using JsonFx.Json;
using com.torvinex.wolf.config;


public class CanvasCtxTitanJunction : CanvasContextBase
{
	[SerializeField] ButtonSymbol changeButton;
	[SerializeField] ButtonSymbol infoButton;

	[SerializeField] PortraitPanelSymbol titanPortrait;
	[SerializeField] GameObject noTitanSelected;
	[SerializeField] UILabel abilityDescLabel;

	[SerializeField] RoosterSymbol rooster;
	[SerializeField] BooleanSwitcher typeSwitch;			// Optional flags for displaying whether this is a Titan Roost or a Titan Defence.

	[SerializeField] GriffinCountdownLabel griffinCountdown;
	[SerializeField] UILabel ButtonLabel;

	/// <summary>
	/// Set by Setup; every handler that runs after Populate reads the junctions from it.
	/// </summary>
	TileEntity selectedDefence;
	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);

		changeButton.ResetOnClick (ChangeButtonClicked);

		if (infoButton != null)
		{
			EntityTitanJunction junctionEntity = entity.TitanJunction;
			if (junctionEntity != null)
			{
				//Can't show info button if the attributes haven't been set
				if(Config.Shared.uiConfig.spellTowerAncientInfoDialog != null && SpellTowerSupression.SpellTowerSupressionFeatureEnabled() && junctionEntity.Titan != null)
				{
					infoButton.Enabled = true;
				}
				else
				{
					infoButton.Enabled = false;
				}
				
				// The click handler is attached even when the button has just been disabled.
				infoButton.ResetOnClick( TitanInfoButtonClicked );
			}
		}

		Setup (entity.Building);

		SetUpRooster();
	}

	void SetUpRooster()
	{
		if (rooster != null)
		{
			rooster.SetRoosterFormula( GetNumNewTitans );
		}
	}

	/// <summary>
	/// The new count is the number of available titans matching the junction filter minus the
	/// stored seen count, floored at zero: 5 available with 3 seen gives 2, and 7 seen gives 0. A
	/// building without a titan junction counts 0 available.
	/// </summary>
	int GetNumNewTitans()
	{
		int alreadySeenTitans = RoosterUtils.GetRoosterValue (GetRoosterType());
		int numberOfTitans = 0;
		if(selectedDefence.TitanJunction != null)
		{
			numberOfTitans = Session.Instance.Profile.Titans.FindTitansAvailable(selectedDefence.TitanJunction.TitanFilter ).Count;
		}
		return Mathf.Max( 0, numberOfTitans - alreadySeenTitans );
	}

	/// <summary>
	/// OnEnable and Start both refresh; before Setup has run, selectedDefence is null, so only the
	/// rooster is refreshed.
	/// </summary>
	void OnEnable()
	{
		Refresh();
	}

	void Start()
	{
		Refresh();
	}

	public void Setup (EntityBuilding building)
	{
		selectedDefence = building.Entity;

		var titanJunction = building.Entity.TitanJunction;
		var troopJunction = building.Entity.TroopJunction;

		if(typeSwitch != null)
		{
			bool isDefence = titanJunction != null && titanJunction.Type == BuildingType.TitanDefence;
			typeSwitch.SetSwitch( isDefence );
		}

		com.torvinex.wolf.config.TitanTemplate titanTemplate = null;
		com.torvinex.wolf.config.TroopTemplate troop = null;

		if (titanJunction != null)
		{
			titanTemplate = titanJunction.Titan;
			
			if(ButtonLabel!=null)
				ButtonLabel.text = Lang.Tran( "dlg-titan-choose-title");	
		}
		else if (troopJunction != null && troopJunction.Troop != null)
		{
			troop = troopJunction.Troop;
			// A troop's companion is looked for first among titans the player has, then among all
			// configured titans, so a companion is still shown when the player lacks it.
			titanTemplate = model.player.PlayerTimeLimitedGriffins.GetCompanion( troopJunction.Troop.id, Session.Instance.Profile.Titans.FindTitansAvailable() );

			if (titanTemplate == null)
			{
				titanTemplate = model.player.PlayerTimeLimitedGriffins.GetCompanion( troopJunction.Troop.id, Config.Shared.titans );
			}
				
			if(ButtonLabel!=null)
				ButtonLabel.text = Lang.Tran( "dlg-dragon-choose-title");	
		}

		// troop stays null for titan junctions, which selects the single-argument portrait call
		// below.
		SetupTitanDetails (troop, titanTemplate);
	}

	void SetupTitanDetails(com.torvinex.wolf.config.TroopTemplate troop, com.torvinex.wolf.config.TitanTemplate titanTemplate)
	{
		// foundTitan requires both a wired portrait and a titanTemplate, so the template is never
		// null below when foundTitan is set.
		bool foundTitan = titanPortrait != null && titanTemplate != null;

		if (noTitanSelected != null)
			noTitanSelected.SetActive (!foundTitan);

		if (titanPortrait != null)
		{
			titanPortrait.gameObject.SetActive(foundTitan);

			if (foundTitan)
			{
				if (troop != null)
				{
					titanPortrait.SetTemplate( troop, titanTemplate );
				}
				else
				{
					titanPortrait.SetTemplate(titanTemplate);
				}
			}
		}

		if (griffinCountdown != null)
		{
			// The countdown shows only for a troop junction whose companion is a temporary battle
			// troop.
			bool isTemporary = titanTemplate != null && troop != null && titanTemplate.isTemporaryBattleTroop;
			griffinCountdown.gameObject.SetActive( isTemporary );

			if (isTemporary)
			{
				griffinCountdown.Setup (troop);
			}
		}

		if (abilityDescLabel != null)
		{
			abilityDescLabel.gameObject.SetActive( foundTitan );

			if (foundTitan)
			{
				// foundTitan guarantees titanTemplate is set here.
				var defensiveAbility = titanTemplate.defensiveAbility;

				// With a defensive ability, the portrait's level label gets the titan name and
				// this label gets its level: level 3 renders through the level-n key with the
				// fallback "Level 3". Otherwise this label is cleared.
				if (defensiveAbility != null && defensiveAbility.ability != null)
				{
					titanPortrait.LevelLabel.text = Lang.Tran( titanTemplate.name );
					int level = Session.Instance.Profile.Titans.GetTitanLevel( titanTemplate );
					abilityDescLabel.text = Lang.Tran( "level-n", "Level", level.ToString(), "Level [Level]" );
				}
				else
				{
					abilityDescLabel.text = string.Empty;
				}
			}
		}
	}

	RoosterType GetRoosterType()
	{
		// Troop junctions and roosts share TitanTroopsCount, and only titan defences use
		// TitanDefendersCount, so the two seen counts are kept apart.
		return ( selectedDefence.TitanJunction != null && selectedDefence.TitanJunction.Type == BuildingType.TitanDefence ) ? RoosterType.TitanDefendersCount : RoosterType.TitanTroopsCount;
	}

	void TitanInfoButtonClicked( ButtonSymbol button )
	{
		// The info dialog's callback re-enters the change flow; the button argument is not read
		// there, so null is passed.
		SpellTowerAncientInfoDialog.Show( CurrentEntity, () => { ChangeButtonClicked( null ); } );
	}

	void ChangeButtonClicked( ButtonSymbol button )
	{
		// Troop junctions are checked first, so a building with both junction kinds takes the
		// beast-select path.
		if(selectedDefence.TroopJunction != null)
		{
			if(Session.HasInstance)
			{
				Session.Instance.UiEvents.Fire(new OnShowBeastSelectDialog());
			}
		}
		else if(selectedDefence.TitanJunction != null)
		{
			var settings = new TitanBrowserSettings
			{ 
				Filter = selectedDefence.TitanJunction.TitanFilter,
				SelectedTitanId = selectedDefence.TitanJunction.Titan == null ? null : selectedDefence.TitanJunction.Titan.id, 
				OverWriteSelecButtonText = Lang.Tran (selectedDefence.TitanJunction.Type == BuildingType.TitanDefence ? "titan-defence-select" : "titan-roost-select"),	
				BrowserDescText = Lang.Tran (selectedDefence.TitanJunction.Type == BuildingType.TitanDefence ? "titan-defence-browse-desc" : "titan-roost-browse-desc")
			};

			settings.CanPerformUpgrade = false;
			settings.ShowEventBonus = false;	// Event bonus does not affect Titan Defences or Roosts.
			settings.ShowTitanTroopStats = true;	// Show stats for this context.
			settings.PrioritiseSpecialAbility = true;	// Display special abilities with the highest priority.

			BattleSetupBrowseTitanPanel dlg = BattleSetupBrowseTitanPanel.Show( settings );

			if (dlg != null)
			{
				// Defences go through the in-use check before swapping; roosts change directly.
				dlg.OnTitanSelected = ( selectedDefence.TitanJunction.Type == BuildingType.TitanDefence ? (System.Action<com.torvinex.wolf.config.TitanTemplate>) ChangeTitanDefence : (System.Action<com.torvinex.wolf.config.TitanTemplate>) ChangeTitan );

				// Storing the browser's titan count as seen drops the rooster's new count to zero
				// for as long as the filter's result stays the same.
				RoosterUtils.SetCount( GetRoosterType(), dlg.Settings.Titans.Count );
			}
		}
	}

	void ChangeTitanDefence( com.torvinex.wolf.config.TitanTemplate newTitan )
	{
		// Looks for another titan defence in the same world that already holds newTitan. If one is
		// found, a yes/no prompt asks before swapping, and "no" leaves everything as it is.
		EntityTitanJunction alreadyUsedTD = TitanUtils.GetTitanDefence( selectedDefence.World, newTitan );

		if (alreadyUsedTD != null && alreadyUsedTD != selectedDefence.TitanJunction)
		{
			BasicDialog.DialogData data = new BasicDialog.DialogData ("title-headline-1");
			data.Title = Lang.Tran ("prompt-titan-swap-title", "Spell Tower");
			data.Headline = Lang.Tran ("prompt-titan-swap-headline", "Ancient in use!");
			data.Body = Lang.Tran ("prompt-titan-swap", "This titan is already used on another defence. Do you wish to swap?");

			var buttons = new Dictionary<string, Action>();
			buttons.Add (Lang.Tran("yes"), () => { ChangeTitan (newTitan); } );
			buttons.Add (Lang.Tran("no"), () => { } );

			data.Buttons = buttons;

			BasicDialog.Show ( data );
		}
		else
		{
			ChangeTitan (newTitan);
		}
	}

	void ChangeTitan (com.torvinex.wolf.config.TitanTemplate newTitan)
	{
		// After the command, the highlight is redrawn and Setup re-runs through Refresh so the
		// panel shows newTitan.
		comms.ChangeBuildingCommand.ChangeTitan (selectedDefence.Building, newTitan, true );

		RedrawSelection();

		Refresh();
	}

	void RedrawSelection()
	{
		WorldEditor worldEditor = selectedDefence.World.FindComponent<WorldEditor>();

		if (worldEditor != null)
		{
			// Removing and then re-selecting the building forces its highlight mesh to be rebuilt.
			worldEditor.RemoveSelection (selectedDefence);

			worldEditor.Select(selectedDefence);	// Redraws the highlight mesh.
		}
	}

	void Refresh()
	{
		if(selectedDefence != null)
		{
			Setup ( selectedDefence.Building );
		}

		if (rooster != null)
		{
			rooster.Refresh ();
		}
	}

}
