/*
 * Building overlay showing a countdown while the tracked building still has work left, and a ready
 * display once it has none. Update recomputes this every frame and, when no time remains, asks the
 * building to finish automatically. OnReadyClicked starts the finish-work command when the
 * building allows it.
 */
using UnityEngine;


/// <summary>
/// UnderconstructionOverlay lives in the building view. It switches between an in-progress display with the
/// time left and a ready display once construction is done.
/// </summary>
public class UnderconstructionOverlay : CanvasBuildingOverlayUI
{
	//_____________________________________
	//PUBLIC VARS
	public UILabel TimeLabel;

    //_____________________________________
    //PRIVATE VARS
	[SerializeField]
    private GameObject inProgress;
	[SerializeField]
    private GameObject ready;
	[SerializeField]
	private UISprite[] spritesToColour;

    //_____________________________________
    //PRIVATE

	protected override void Start()
	{
		base.Start();

		GameObjectUtils.SetActiveIfExists(inProgress, true);
		GameObjectUtils.SetActiveIfExists(ready, false);		

		// Running Update here shows the right state from the first frame, rather than the
		// in-progress default.
		Update();
		if (spritesToColour != null)
		{
			// Sprites are tinted only when the themed colour is not null.
			Color? newColor = TimedThemeUtils.GetUnderConstructionFurnitureBGColor();
			if (newColor != null)
			{
				for (int i = 0; i < spritesToColour.Length; ++i)
				{
					spritesToColour[i].color = newColor.Value;
				}
			}
		}
	}


	protected void Update()
    {
		if (TrackingEntity != null)
		{
			EntityBuilding building = TrackingEntity.Building;
            if (building.GetTimeRemainingToFinish().TotalSeconds > 0)
            {
                GameObjectUtils.SetActiveIfExists(inProgress, true);
                GameObjectUtils.SetActiveIfExists(ready, false);

                if (TimeLabel)
                {
                    TimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(building.GetTimeRemainingToFinish(), string.Empty, false);
                }
            }
            else
            {
				// Called every frame for as long as the time remaining is zero or less.
				building.TryAutoFinishWork();

                GameObjectUtils.SetActiveIfExists(inProgress, false);
                GameObjectUtils.SetActiveIfExists(ready, true);                
            }
		}
		else
		{
			// With no tracked entity, both displays are hidden.
			GameObjectUtils.SetActiveIfExists(inProgress, false);
            GameObjectUtils.SetActiveIfExists(ready, false);  
		}
    }
	

    //_____________________________________
    //PUBLIC FUNCTIONS

	public void OnReadyClicked()
	{
		if (TrackingEntity != null)
		{
			var entityBuilding = TrackingEntity.Building;
			// The command starts only when the building reports that the work can finish.
			if (entityBuilding.CanFinishWork())
			{
			    comms.FinishBuildingWorkCommand.StartSequence(entityBuilding);
			}
		}
	}

    //_____________________________________
    //STATIC FUNCTIONS

    public static UnderconstructionOverlay Create(TileEntity entity)
	{
		// Returns null when the asset fails to load; otherwise the new overlay is returned after
		// it starts tracking the entity.
		Object asset = ResourceLoader.Instance.Load(Config.UIConfig.underconstructionOverlayUI);
		if (asset)
		{
			var overlayUi = WorldView.Current.AddOverlayUiPrefab<UnderconstructionOverlay>(asset);
            if (overlayUi != null)
            {
                overlayUi.Track(entity);
            }
            else
            {
                Logger.Error("Not UnderconstructionOverlayUI.");
            }
			return overlayUi;
		}
		
		return null;
	}
}
