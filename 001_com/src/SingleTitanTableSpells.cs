/*
 * Lists the spells a titan has at the player's level and rarity, sorted by descending mana cost,
 * in a table with a centred scroll pivot. It also spawns one defence description panel under a
 * separate parent. That panel is built from the titan's defensive ability or, when there is none,
 * from its battle troop. The spawned panel is kept in a field so OnDestroy can destroy it after
 * the base cleanup. Table cells are pooled TitanSpellDescription instances, each set up from one
 * Spell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

using Wolf = com.torvinex.wolf;

public class SingleTitanTableSpells : SingleTitanTable
{
	[SerializeField]
	private TitanSpellDescription SpellDescriptionPrefab;
	[SerializeField]
	private TitanDefenseDescription DefenseDescriptionPrefab;
	[SerializeField]
	private GameObject DefenseSpawnParent;

	private GameObject defenseDescriptionGameObject;

	public override void Setup( TitanTemplate _titanTemplate )
	{
		base.Setup( _titanTemplate );

		Table.ScrollPivot = UIWidget.Pivot.Center;
		Table.CentreIfFits = false;

		PlayerTitans playerTitans = Session.Instance.Profile.Titans;
		// A level of 0 is raised to 1, so spell and defence lookups always use a level of at least
		// 1.
		int level = Mathf.Max( 1, playerTitans.GetTitanLevel( titanTemplate ) );
		Rarity rarity = playerTitans.GetTitanRarity( titanTemplate );
		List< Spell > allTitanSpells = TitanUtils.GetSpells( titanTemplate, level, rarity );
		// The sort below works on a new copy, so the list returned by GetSpells is not reordered
		// in place.
		allTitanSpells = new List<Spell>( allTitanSpells );

		allTitanSpells.Sort( ( Spell a, Spell b ) => {
			// Subtracting a from b puts the higher mana cost first. For example, costs 3, 7 and 5
			// sort to 7, 5, 3.
			return b.Template.mana - a.Template.mana;
		});

		Table.Populate<Spell>(PopulateSpellDescriptionTableCell, allTitanSpells);

		// The defensive ability takes precedence over the battle troop. No panel is spawned if the
		// titan has neither, or if the parent or prefab is unset.
		if( DefenseSpawnParent != null && DefenseDescriptionPrefab != null )
		{
			if( titanTemplate.defensiveAbility != null )
			{
				defenseDescriptionGameObject = NGUITools.AddChild( DefenseSpawnParent, DefenseDescriptionPrefab.gameObject );

				if( defenseDescriptionGameObject != null )
				{
					TitanDefenseDescription titanDefenseDescription = defenseDescriptionGameObject.GetComponent<TitanDefenseDescription>();

					if( titanDefenseDescription != null )
					{
						titanDefenseDescription.Setup( titanTemplate.defensiveAbility, titanTemplate, level );
					}
				}
			}
			else if( titanTemplate.battleTroop != null )
			{
				defenseDescriptionGameObject = NGUITools.AddChild( DefenseSpawnParent, DefenseDescriptionPrefab.gameObject );

				if( defenseDescriptionGameObject != null )
				{
					TitanDefenseDescription titanDefenseDescription = defenseDescriptionGameObject.GetComponent<TitanDefenseDescription>();

					if( titanDefenseDescription != null )
					{
						titanDefenseDescription.Setup( titanTemplate.battleTroop, titanTemplate, level );
					}
				}
			}
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		// Destroys the panel that Setup added with NGUITools.AddChild, then clears the reference
		// so a later call does nothing.
		if( defenseDescriptionGameObject != null )
		{
			UnityEngine.Object.Destroy( defenseDescriptionGameObject );
			defenseDescriptionGameObject = null;
		}
	}
	
	//	Each cell can be non-uniform
	private GameObject PopulateSpellDescriptionTableCell( SAPooledUITable table, Spell spell, int cellIndex )
	{
		if( SpellDescriptionPrefab != null )
		{
			TitanSpellDescription instanceSpellDescription = Table.GetPooledInstance<TitanSpellDescription>( SpellDescriptionPrefab );
			instanceSpellDescription.Setup( spell );

			return instanceSpellDescription.gameObject;
		}

		return null;
	}
}
