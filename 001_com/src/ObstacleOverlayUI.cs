using UnityEngine;


/// <summary>
/// ObstacleOverlayUI is a earthquake icon that lives in the building view.
/// </summary>
public class ObstacleOverlayUI : WorldTrackingUI
{

    //_____________________________________
    //PUBLIC FUNCTIONS

	public static ObstacleOverlayUI Create(TileEntity entity)
	{
		Object asset = ResourceLoader.Instance.Load(Config.UIConfig.obstacleOverlay);
		// Both the asset and a current world view are required; otherwise nothing is created and
		// null is returned.
		if (asset && WorldView.Current)
		{
			var overlayUi = WorldView.Current.AddOverlayUiPrefab<ObstacleOverlayUI>(asset);
            if (overlayUi != null)
            {
                overlayUi.Track(entity);
            }
            else
            {
                Logger.Error("No ObstacleOverlay.");
            }
			return overlayUi;
		}

		return null;
	}
}
