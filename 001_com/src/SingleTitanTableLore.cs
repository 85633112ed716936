/*
 * Builds the lore list for one titan. After the base setup it turns each backstory entry into a
 * LoreInfo record, either all unlocked when a feature flag is set or unlocked by the player's star
 * count, and passes the list to the pooled table. The table's cell callback picks a panel prefab
 * and fills it from each record.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class SingleTitanTableLore : SingleTitanTable
{
	[SerializeField]
	private TitanLorePanel[] LorePanelPrefabs;

	public override void Setup( TitanTemplate _titanTemplate )
	{
		base.Setup( _titanTemplate );

		if( Table != null )
		{
			List<LoreInfo> table_list = new List<LoreInfo>();
			// The star count decides how many backstory entries are open. For example, with 2
			// stars entries 0 and 1 are unlocked and entry 2 is locked.
			int unlock_stars = UserProfile.Current.Titans.GetTitanStars(titanTemplate.id);

			for( int i = 0; i < titanTemplate.backstory.Length; ++i )
			{
				if (FeatureFlags.CheckFlag("unlockAncientStories", false))
				{
					LoreInfo info = new LoreInfo {
						loc = titanTemplate.backstory[i],
						index = i,
						locked = false,
					};

					table_list.Add( info );
				}
				else
				{
					LoreInfo info = new LoreInfo {
						loc = titanTemplate.backstory[i],
						index = i,
						locked = ( i >= unlock_stars ),
					};

					table_list.Add( info );

					// The loop stops after the first locked entry, so only one locked entry is
					// listed. With 2 stars and 5 entries the list holds 3 items.
					if( i >= unlock_stars )
					{
						break;
					}
				}
			}
			
			Table.Populate<LoreInfo>(PopulateLoreTableCell, table_list);
		}
	}

	private GameObject PopulateLoreTableCell( SAPooledUITable table, LoreInfo info, int cellIndex )
	{
		GameObject out_object = null;
		TitanLorePanel panel = null;

		if( LorePanelPrefabs != null && LorePanelPrefabs.Length > 0 )
		{
			// Prefabs are picked in turn by cell index. With 2 prefabs, cells 0, 2 and 4 use the
			// first prefab and cells 1 and 3 use the second.
			panel = LorePanelPrefabs[ cellIndex % LorePanelPrefabs.Length ];
		}

		if( panel != null )
		{
			TitanLorePanel instanceLorePanel = Table.GetPooledInstance< TitanLorePanel >( panel );
			instanceLorePanel.Setup( info.loc, info.index, info.locked );
			out_object = instanceLorePanel.gameObject;
		}

		// The result stays null when the prefab array is unset or empty.
		return out_object;
	}

	private class LoreInfo
	{
		public bool locked = false;
		public string loc = string.Empty;
		public int index = -1;
	}
}
