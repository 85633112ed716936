/*
 * Health bar drawn over a damaged entity; each frame it recolours and refills from the entity's
 * health ratio, and it destroys itself once health is full again.
 */
using UnityEngine;
using com.torvinex.wolf.config;


public class RepairingOverlay : WorldTrackingUI
{
	[SerializeField]
	private UISprite barForeground;
	
	[SerializeField]
	private Color lowHealthColour;
	
	[SerializeField]
	private Color highHealthColour;
	
	[SerializeField]
	private float HighHealthThreshold;

    //_____________________________________
    //PUBLIC FUNCTIONS

	public static RepairingOverlay Create(TileEntity entity)
	{
		// Falls back to the baked UI config when the live config has no asset.
		UnityAsset uiAsset = Config.UIConfig.repairingOverlayUI ?? Config.SharedBaked.uiConfig.repairingOverlayUI;
		if (uiAsset == null)
		{
			return null;
		}
			
		Object asset = ResourceLoader.Instance.Load(uiAsset);
		if (asset && WorldView.Current)
		{
			var overlayUi = WorldView.Current.AddOverlayUiPrefab<RepairingOverlay>(asset);
            if (overlayUi != null)
            {
                overlayUi.Track(entity);
            }
            else
            {
                Logger.Error("Not RepairingOverlay.");
            }
			return overlayUi;
		}
		return null;
	}

	void Update()
	{
		if (TrackingEntity != null)
		{
			if (Mathf.Abs(TrackingEntity.Status.HealthRatio - 1f) < float.Epsilon)
			{
				Destroy(gameObject);
			}
			else
			{
				// Only a ratio strictly above the threshold counts as high, so a ratio of 0.5 with
				// a threshold of 0.5 uses the low colour.
				barForeground.color = (TrackingEntity.Status.HealthRatio > HighHealthThreshold) ? highHealthColour : lowHealthColour;
				barForeground.fillAmount = TrackingEntity.Status.HealthRatio;
			}
		}
	}
}
