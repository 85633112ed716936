/*
 * Upgrade panel for a building that caps titan levels. It shows this level's max titan level and,
 * when a next building level exists, that level's number, its max titan level and its portrait. At
 * the top level both next-level labels are emptied.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasCtxTitanMax : CanvasContextUpgrade
{
	[SerializeField] UILabel thisLevelLbl; 
	[SerializeField] UILabel nextLevelLbl; 
	[SerializeField] UILabel nextMaxTitanLevelLbl; 
	[SerializeField] UIScalingSprite ScalingSprite;


	public override void Populate( TileEntity entity)
	{
		base.Populate( entity);
		
		com.torvinex.wolf.config.BuildingTemplate nextTemplate = EntityConfigUtils.FindNextLevel<com.torvinex.wolf.config.BuildingTemplate>( buildingTemplate, false);
		
		PopulateUtil.Populate( thisLevelLbl, Lang.Tran( "upgrade-max-titan-lvl", "level", StringUtils.AddCommasToNumber( buildingTemplate.maxTitanLevel ), "Max titan level [level]" )); 
		
		// The portrait sprite is only loaded when a next level exists; otherwise it is left as it
		// is.
		if ( nextTemplate != null)
		{
			PopulateUtil.Populate( nextLevelLbl, Lang.Tran( "upgrade-lvl-unlocks", "level", StringUtils.AddCommasToNumber( nextTemplate.level ), "Level [level] Unlocks" ));
			PopulateUtil.Populate( nextMaxTitanLevelLbl, Lang.Tran( "upgrade-max-titan-lvl", "level", StringUtils.AddCommasToNumber( nextTemplate.maxTitanLevel ), "Max titan level [level]" )); 
			
			if ( ScalingSprite)
				BuildingPortraitMaker.LoadInto( ScalingSprite, nextTemplate );
		}
		else
		{
			PopulateUtil.Populate( nextLevelLbl, string.Empty);
			PopulateUtil.Populate( nextMaxTitanLevelLbl, string.Empty); 
		}
	}
}
