/*
 * Fills a horizontal table with one cell per titan level, from 2 up to the maximum level for the
 * titan's rarity, then scrolls so the player's current level is in view. Each cell is a pooled
 * TitanLevelsItem set up with the titan and one level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

using Wolf = com.torvinex.wolf;

public class SingleTitanTableSpellLevels : SingleTitanTable
{
	[SerializeField]
	private TitanLevelsItem SpellLevelPrefab;

	public override void Setup( TitanTemplate _titanTemplate )
	{
		base.Setup( _titanTemplate );

		Rarity rarity = TitanUtils.GetRarity( titanTemplate );
		int maxLevel = rarity.maxTitanLevelRange.max;
		List<SpellLevelInfo> globalSpellLevelsList = new List<SpellLevelInfo>();

		//	Only show levels from level 2 (Level 1 is the default)
		for( int i = 2; i < maxLevel + 1; ++i )
		{
			// For a maximum level of 5 this adds levels 2, 3, 4 and 5 at indices 0 to 3.
			globalSpellLevelsList.Add( new SpellLevelInfo
			{
				titan = titanTemplate,
				level = i,
			});
		}
		
		Table.Horizontal = true;
		Table.CellWidth = 220;
		Table.Populate<SpellLevelInfo>(PopulateSpellLevelTableCell, globalSpellLevelsList);

		PlayerTitans playerTitans = Session.Instance.Profile.Titans;
		int level = playerTitans.GetTitanLevel( titanTemplate.id );
		Table.Refresh(true);

		// Level L sits at index L-2 because the list starts at level 2, so level 4 scrolls to
		// index 2. Levels 0 and 1 clamp to index 0.
		int scrollLevel = Mathf.Max( level - 2, 0 );
		Table.ScrollToIndex( scrollLevel );
	}
	
	//	Each cell can be non-uniform
	private GameObject PopulateSpellLevelTableCell( SAPooledUITable table, SpellLevelInfo info, int cellIndex )
	{
		if( SpellLevelPrefab != null )
		{
			TitanLevelsItem instanceSpellLevel = Table.GetPooledInstance<TitanLevelsItem>( SpellLevelPrefab );
			instanceSpellLevel.Setup( info.titan, info.level );

			return instanceSpellLevel.gameObject;
		}

		// No cell object is made when the prefab is unset.
		return null;
	}

	private class SpellLevelInfo
	{
		public TitanTemplate titan;
		public int level;
	}
}
