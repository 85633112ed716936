/*
 * Base dialog shown after a building finishes upgrading or is first built. ShowForBuilding loads
 * the prefab named by the building's info template and assigns building. Start then derives the
 * current and previous level templates and calls the virtual StartPopulation, which subclasses
 * extend. A missing previous level marks a first build, which picks different title and subtitle
 * texts and hides the old-building sprite. UpdatedValue lets a tween count a number up on
 * updatedValueLabel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using Holoville.HOTween;

public class UpgradedBuildingDialog : BaseDialog 
{
	[SerializeField] protected UILabel titleLabel;
	[SerializeField] protected UILabel subTitleLabel;
	[SerializeField] protected UIScalingSprite oldBuildingSprite;
	[SerializeField] protected UIScalingSprite newBuildingSprite;
	[SerializeField] protected UILabel updatedValueLabel;
	
	protected EntityBuilding building;
	protected com.torvinex.wolf.config.BuildingTemplate thisTemplate;
	protected com.torvinex.wolf.config.BuildingTemplate previousTemplate;
	/// <summary>
	/// Written by OnAnimationMarker for subclasses to read.
	/// </summary>
	protected int lastAnimationMarkerIndex;
	
	protected override void Start()
	{
		base.Start();
		
		if (building == null)
		{
			return;
		}

		thisTemplate = building.TemplateAsBuilding;
		
		// Level 1 looks up level 0; StartPopulation treats a null result as a first build.
		previousTemplate = EntityConfigUtils.FindBuildingByPathAndLevel( thisTemplate.upgradePath, thisTemplate.level -1);

		StartPopulation();
	}
	
	protected virtual void StartPopulation()
	{	
		var name = EntityConfigUtils.GetName( thisTemplate );

		if ( previousTemplate != null)
		{
			// A building-specific title key, upgraded-<path id>, is used when it has a
			// translation; otherwise the generic upgraded-building text is used.
			var titleKey = "upgraded-"+ thisTemplate.upgradePath.id;
			var title = Lang.HasTran( titleKey, false) ? Lang.Tran( titleKey, "name", name ).ToUpper() : Lang.Tran( "upgraded-building", "name", name, "[name] Upgraded!").ToUpper();	

			PopulateUtil.Populate( titleLabel, title);
			
			if (Dialog)
				Dialog.Title = title;

			var levelUpInfo = Lang.Tran( "upgraded-buildinglevel", new Dictionary<string, string> { { "name", name }, { "level", StringUtils.AddCommasToNumber( thisTemplate.level ) } }, "[name] Level [level] upgrade completed" ).ToUpper();

			PopulateUtil.Populate( subTitleLabel, levelUpInfo);
			
			if (Dialog)
				Dialog.Desc = levelUpInfo;
		}
		else
		{
			var nameKey = "upgraded-first"+ thisTemplate.upgradePath.id;
			if ( Lang.HasTran( nameKey, false))
			{
				PopulateUtil.Populate( titleLabel, Lang.Tran( nameKey, "name", name ));
			}
			else
			{
				PopulateUtil.Populate( titleLabel, Lang.Tran( "upgraded-firstbuilding", "name", name, "[name] Build!" ).ToUpper());
			}
							
			var buildingInfo = Lang.Tran( "upgraded-firstbuildinglevel", new Dictionary<string, string> { { "name", name }, { "level", StringUtils.AddCommasToNumber( thisTemplate.level ) } }, "[name] Level [level] completed" ).ToUpper(); 
			
			PopulateUtil.Populate( subTitleLabel, buildingInfo);
			if (Dialog)
				Dialog.Desc = buildingInfo;			
		}

		if ( oldBuildingSprite)
		{
			if ( previousTemplate != null)
			{
				BuildingPortraitMaker.LoadInto( oldBuildingSprite, previousTemplate );
			}
			else
			{
				oldBuildingSprite.gameObject.SetActive(false);
			}
		}

		if ( newBuildingSprite)
		{
			Sound.PostEvent( "construction_display", null );
			BuildingPortraitMaker.LoadInto( newBuildingSprite, thisTemplate );
		}
	}	

	public override void CloseFromBackground()
	{
		//finish off the animation so we don't cause an error in the animation queue
		if ( GetComponent<Animation>() && GetComponent<Animation>().clip != null)
			GetComponent<Animation>()[GetComponent<Animation>().clip.name].normalizedSpeed = 1000;		
	}
	
	public virtual void OnAnimationMarker( int markIndex )
	{
		lastAnimationMarkerIndex = markIndex;
	}
	
	protected void AnimateUpdatedValue( int value )
	{
		// HOTween drives the property by name over 1 second, so the UpdatedValue name must match;
		// every step goes through the setter.
		HOTween.To( this, 1, "UpdatedValue", value);
	}

	int _animatedUpdateValue;
	public int UpdatedValue 
	{
		get { return _animatedUpdateValue; } 
		// Each set writes the comma-formatted value to the label, so 12000 shows as 12,000.
		set { _animatedUpdateValue = value; if ( updatedValueLabel) updatedValueLabel.text = StringUtils.AddCommasToNumber(value); }
	}

	
	public static UpgradedBuildingDialog ShowForBuilding( EntityBuilding building )
	{
		var info = EntityConfigUtils.FindInfoTemplate(building.TemplateAsBuilding);

		if (info != null)
		{
			var prefab = ResourceLoader.Instance.Load( info.upgradedPrefab, false);

			if (prefab != null)
			{
				// building is assigned straight after the prefab is added, before Unity calls
				// Start, which returns early while it is null.
				var dialog = RootUI.AddDialogPrefab<UpgradedBuildingDialog>( prefab );			
				dialog.building = building;
				return dialog;
			}
		}

		// Without an info template or a loadable prefab no dialog is shown; the context is
		// invalidated and null is returned.
		Session.Instance.Context.InvalidateContext();

		return null;
	}
}
