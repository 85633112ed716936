/*
 * Shows details of the ancient placed in a spell tower. Show loads the dialog prefab from the UI
 * config, adds it to the root UI, stores the optional change-ancient callback and calls Setup with
 * the tower's tile entity. Setup closes the dialog when the entity, its titan junction or the
 * titan is missing. Otherwise it fills the portrait, name, level, description, suppression text,
 * defensive spell details and rarity. GetSuppressionEnabledString joins the configured suppression
 * battle modes into one phrase and looks up the level reduction for the titan's rarity. Setup runs
 * again on the stored entity whenever the dialog moves back to the top.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using com.torvinex.wolf;
using com.torvinex.wolf.config;

public class SpellTowerAncientInfoDialog : BaseDialog
{
	[SerializeField] UIScalingSprite ancientPortraitSprite;
	[SerializeField] UILabel ancientNameLabel;
	[SerializeField] UILabel ancientLevelLabel;

	[SerializeField] UILabel spellTowerDescription;
	[SerializeField] UILabel spellSuppressionDetails;
	[SerializeField] UILabel spellTowerSpellDetails;
	[SerializeField] UILabel spellTitle;
	[SerializeField] UISprite raritySprite;
	[SerializeField] UILabel rarityName;

	/// <summary>
	/// Defaults to an empty action so ChangeAncientButtonPressed can call it without a null check.
	/// Show replaces it only with a non-null callback.
	/// </summary>
	private System.Action changeAncientCallback = () => {};

	private TileEntity entity;

	public static void Show( TileEntity tileEntity, System.Action _changeAncientCallback )
	{
		UnityAsset asset = Config.UIConfig.spellTowerAncientInfoDialog;
		
		if( asset != null )
		{
			GameObject prefab = (GameObject)ResourceLoader.Instance.Load( asset );
			
			if( prefab != null )
			{
				var dlg = RootUI.AddDialogPrefab<SpellTowerAncientInfoDialog>( prefab );

				if( _changeAncientCallback != null )
				{
					dlg.changeAncientCallback = _changeAncientCallback;
				}

				dlg.Setup( tileEntity );
			}
		}
	}

	private void Setup( TileEntity tileEntity )
	{
		entity = tileEntity;

		// Closing early here keeps the member accesses below from running on missing data.
		if( entity == null )
		{
			Close();
			return;
		}

		EntityTitanJunction titanJunction = entity.TitanJunction;

		if( titanJunction == null )
		{
			Close();
			return;
		}

		if( titanJunction.Titan == null )
		{
			Close();
			return;
		}

		if( ancientPortraitSprite != null )
		{
			ResourceLoader.Instance.LoadInto(ancientPortraitSprite, titanJunction.Titan.GetPortraitScalingSprite(), true );
		}

		PlayerTitans titans = Session.Instance.Profile.Titans;

		PopulateUtil.Populate( ancientNameLabel, Lang.Tran( titanJunction.Titan.name ) );

		PopulateUtil.Populate( ancientLevelLabel,	
			Lang.Tran( "levelNum", "level", titans.GetTitanLevel( titanJunction.Titan.id ).ToString(), "Level [level]" )
		);

		PopulateUtil.Populate( spellTowerDescription, Lang.Tran( "spell-tower-info-dialog-description" ) );

		PopulateUtil.Populate( spellSuppressionDetails, GetSuppressionEnabledString() );

		TitanTemplate ancientT = entity.TitanJunction.Titan;

		if( ancientT != null )
		{
			DefensiveAbilityTemplate ancientT_defAbility = ancientT.defensiveAbility;

			if( ancientT_defAbility != null && ancientT_defAbility.ability != null )
			{
				if( ancientT_defAbility.title != null )
				{	
					PopulateUtil.Populate( spellTitle, Lang.Tran( ancientT_defAbility.title ) );
				}

				// Drops effects whose effect template is listed among their own template's passive
				// effects. The remaining templates feed the defensive ability detail text.
				List< EntityEffect > allSpellEffects = entity.Effects.List.FindAll( ( EntityEffect eff ) => {
					return !eff.Template.passiveEffects.Contains( eff.EffectTemplate );
				});

				EffectTemplate[] effects = allSpellEffects.Select( x => x.EffectTemplate ).ToArray();

				string defText = SpellUtils.GetDetailTextForDefensiveAbility( ancientT_defAbility, effects );

				PopulateUtil.Populate( spellTowerSpellDetails, defText );
			}
		}

		Rarity r = TitanUtils.GetRarity( titanJunction.Titan );

		if( r != null )
		{
			if( raritySprite != null )
			{
				ConfigUtils.SetRaritySpriteColour( raritySprite, r );
			}

			if( rarityName != null )
			{
				rarityName.text = Lang.Tran( r.name );
			}
		}
	}

	public string GetSuppressionEnabledString()
	{
		// When no modes are configured, the whole suppression text is empty, not just the mode
		// list.
		if( Config.Shared.globals.titanSuppressionBattleModes == null || Config.Shared.globals.titanSuppressionBattleModes.Length <= 0 )
		{
			return string.Empty;
		}

		StringBuilder b = new StringBuilder();

		for( int i = 0; i < Config.Shared.globals.titanSuppressionBattleModes.Length; ++i )
		{
			bool first = ( i == 0 );
			bool last = ( i == Config.Shared.globals.titanSuppressionBattleModes.Length - 1 );

			string modeName = GetBattleTypeName( Config.Shared.globals.titanSuppressionBattleModes[i] );

			// The first mode is added bare, middle modes use the comma separator text and the last
			// uses the "and" separator text. With a single mode, the first-mode branch wins.
			if( first )
			{
				b.Append( modeName );
			}
			else if( last )
			{	
				b.Append( Lang.Tran( "battle-type-separator-and", "battleType", modeName, "and [battleType]" ) );
			}
			else
			{
				b.Append( Lang.Tran( "battle-type-separator-comma", "battleType", modeName, ", [battleType]" ) );
			}
		}


		TitanTemplate ancientT = entity.TitanJunction.Titan;

		int supAmount = 0;

		// The reduction comes from the first settings entry whose rarity matches the titan's
		// rarity. If GetRarity returns null, the titan's base rarity is used instead. The value
		// stays 0 when there are no settings or no match, and the int cast drops any fraction.
		TitanSuppressionRarityConfig[] supSettings =  SpellTowerSupression.GetSupressionForTitan( ancientT );

		if( supSettings != null )
		{
			Rarity titanRarity = TitanUtils.GetRarity( ancientT );

			if( titanRarity == null )
			{
				titanRarity = ancientT.baseRarity;
			}

			for( int i = 0; i < supSettings.Length; ++i )
			{	
				TitanSuppressionRarityConfig s = supSettings[i];

				if( s != null )
				{	
					if( s.rarity_id == titanRarity.id )
					{
						supAmount = (int)s.reduction;
						break;
					}
				}
			}
		}

		return Lang.Tran( "suppression-description", new Dictionary<string,string>(){
			{ "Ancient", Lang.Tran( ancientT.name ) },
			{ "levelreduc", supAmount.ToString() },
			{ "battlemodes", b.ToString() }
		} );
	}

	public string GetBattleTypeName( BattleType battleType )
	{
		// The key is built from the enum name. When no translation exists the name is empty, so
		// that mode adds only its separator text.
		string key =  "battle-type-" + battleType.ToString();
		
		if( Lang.HasTran( key ) )
		{
			return Lang.Tran( key );
		}

		return string.Empty;
	}

	public void ChangeAncientButtonPressed()
	{
		this.changeAncientCallback();
	}

	/// <summary>
	/// Rebuilds every field from the stored entity, so the dialog shows the entity's current state
	/// each time it returns to the top.
	/// </summary>
	public override void MovedDialogToTop()
	{
		base.MovedDialogToTop();

		Setup( entity );
	}
}
