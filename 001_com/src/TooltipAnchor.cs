using System;
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using com.torvinex.wolf.config;
using TorviNex.Logger;

/// <summary>
/// An object that displays a tooltip for UI purposes, it can be added to any object with a collider,
/// but should be removed from anywhere immediately important due to the UI errors it causes.
///
/// It can display:
/// - Static data based on a config id in the compendium
/// - Dynamic data based on a requirement
/// - ...or heavily abstracted for more advanced tooltips
///
/// To find out more about how a tooltip gets created look at the ShowTooltip() method
/// </summary>
public class TooltipAnchor : MonoBehaviour
{
    /// <summary>
    /// Gap in UI units kept between anchor and tooltip, and between tooltip and screen edge when
    /// clamping.
    /// </summary>
    public int Margin = 10; // how far away from the click the tooltip will be (pixels)

    /// <summary>
    /// Options for where to show the tooltip
    /// </summary>
    public enum TooltipPosition
    {
        Auto, RightAndUp, LeftAndUp, RightAndDown, LeftAndDown, BelowLeft, BelowRight, AboveLeft, AboveRight
    }

    public Tooltip DisplayedTooltip;    // The tooltip that we'll spawn when clicked
    public string TooltipKey;           // The key we'll search for to display tooltip data, can be omitted if dynamic data is used
    public string RequirementTitle;     // Title is only used for requirements
    public BasePredicate TooltipRequirement;    // Key is replaced 

    public bool CtaEnabled; // Whether to show the CTA if we can
    public bool ConstrainWithinViewport; // whether to make sure we don't end up outside the screen or not
    public TooltipPosition Position; // Where the tooltip should appear relative to the anchor

    private string descOverride;

    /// <summary>
    /// Allows you to override the description of the tooltip to suit your own needs
    /// </summary>
    /// <param name="descOverride"></param>
    public void SetDescriptionOverride(string descOverride)
    {
        this.descOverride = descOverride;
    }

    /// <summary>
    /// This is the central logic for the tooltip it is triggered in multiple places:
    /// - Spell selector objects
    /// - New tooltip selector objects
    /// There is an option to use requirements to generate dynamic descriptions in the case that no tooltip
    /// has been defined.
    /// </summary>
    public virtual void ShowTooltip()
    {
        TooltipConfig config = Config.Shared.GetTooltipConfigById(TooltipKey);
        if (config != null || TooltipRequirement != null)
        {
			Analytics.TrackEvent("app.tooltip", "ig_item", TooltipKey);
			
            UnityAsset prefab = config?.prefab;
            if(prefab == null)
            {
                prefab = Config.Shared.uiConfig.defaultTooltipPrefab;
            }
			
			
			
            var tooltipPrefab = (GameObject)ResourceLoader.Instance.Load(prefab, false);
            if (!tooltipPrefab)
            {
                Logger.WarnCh("config", "Failed to load prefab " + prefab);
                return;
            }
			
			TooltipOverlay overlay = TooltipOverlay.Show(TooltipOverlay.DismissFrom.MouseUp);
			
			// If any tooltip already sits in the shared overlay this anchor shows nothing, so only
			// one config or requirement tooltip is open at a time.
			var anyExisting = overlay.gameObject.GetComponentInChildren<Tooltip>();
			if(anyExisting != null)
			{
				return;
			}
            var tooltipObj = NGUITools.AddChild(overlay.gameObject, tooltipPrefab);

            // We destroy the old tooltip if one exists, Because we may ask for two tooltips at the same time
            // and we don't want that displayed after one of the TooltipAnchor toggles off
            if (DisplayedTooltip)
            {
                // Destroying the previous Tooltip component here removes only that component, not
                // its game object.
                Destroy(DisplayedTooltip);
            }

            DisplayedTooltip = tooltipObj.GetComponent<Tooltip>();
            if (config != null)
            {
                DisplayedTooltip.Setup(config, CtaEnabled);
            }
            else if (TooltipRequirement != null)
            {
                DisplayedTooltip.Setup(RequirementTitle, TooltipRequirement, CtaEnabled);
            }
            
            // The override replaces only the description; the title already set by Setup is kept
            // and the secondary text is cleared.
            if (!string.IsNullOrEmpty(descOverride))
            {
                DisplayedTooltip.SetUpTextDirectly(DisplayedTooltip.Title != null ? DisplayedTooltip.Title.text : string.Empty, descOverride, string.Empty);
            }

            UpdatePosition();
        }
        else
        {
            // Neither a config entry for TooltipKey nor a requirement exists, so nothing is shown.
            Logger.InfoCh("tooltips", "Missing tooltip", TooltipKey);
        }
    }

    void Update()
    {
        if (DisplayedTooltip)
        {
            // Repositions every frame so the tooltip follows an anchor that moves or scrolls.
            UpdatePosition();
        }

        if (debugShow)
        {
            UpdateDebugShow();
        }
    }

    /// <summary>
    /// OnDisable & OnDestory clean up the tooltip wherever it is placed in the UI so that it doesn't
    /// get left behind in the wrong place
    /// </summary>
    void OnDisable()
    {
        // The tooltip lives under the shared overlay rather than the anchor, so it must be
        // destroyed explicitly or it would outlive the anchor.
        if (DisplayedTooltip)
        {
            Destroy(DisplayedTooltip.gameObject);
        }
    }

    void OnDestroy()
    {
        if (DisplayedTooltip)
        {
            Destroy(DisplayedTooltip.gameObject);
        }
    }

    protected void UpdatePosition()
    {
        Bounds anchorBounds = NGUIMath.CalculateRelativeWidgetBounds(RootUI.Instance.transform, transform);
        Bounds tooltipBounds = NGUIMath.CalculateRelativeWidgetBounds(DisplayedTooltip.transform);

        TooltipPosition usePosition = Position;
        Vector3 anchorWorldPosition = transform.position;
        var camera = RootUI.Instance.Camera;

        // Convert world position to the screen position
        if (camera != null)
        {
            var actualCamera = camera.GetComponent<Camera>();
            if(actualCamera != null)
            {
                // Auto placement compares against half the screen size, so the anchor must be in
                // screen pixels; without a camera the world position is used unconverted.
                anchorWorldPosition = actualCamera.WorldToScreenPoint(anchorWorldPosition);
            }
        }
        float halfScreenWidth = Screen.width * 0.5f;
        float halfScreenHeight = Screen.height * 0.5f;

        if (usePosition == TooltipPosition.Auto)
        {
            // Default to the middle right if you are on the left side of the screen, otherwise put it on the centre left    
            if (anchorWorldPosition.x < halfScreenWidth)
            {
                if (anchorWorldPosition.y > halfScreenHeight)
                {
                    usePosition = TooltipPosition.RightAndDown;
                }
                else
                {
                    usePosition = TooltipPosition.RightAndUp;
                }
            }
            else
            {
                if (anchorWorldPosition.y > halfScreenHeight)
                {
                    usePosition = TooltipPosition.LeftAndDown;
                }
                else
                {
                    usePosition = TooltipPosition.LeftAndUp;
                }
            }
        }
        
        DisplayedTooltip.SetPosition(usePosition);
        Vector3 newLocalPosition = new Vector3(0.0f, 0.0f, 0.0f);
        switch (usePosition)
        {
            case TooltipPosition.LeftAndUp:
            case TooltipPosition.LeftAndDown:
                // First pass sets the main axis so the near edge of the tooltip sits Margin away
                // from the anchor edge, e.g. anchor min x 100, margin 10, tooltip max x 80 gives x
                // 10.
                newLocalPosition.x = anchorBounds.min.x - Margin - tooltipBounds.max.x;
                break;
            case TooltipPosition.RightAndUp:
            case TooltipPosition.RightAndDown:
                newLocalPosition.x = anchorBounds.max.x + Margin - tooltipBounds.min.x;
                break;
            case TooltipPosition.AboveLeft:
            case TooltipPosition.AboveRight:
                newLocalPosition.y = anchorBounds.max.y + Margin - tooltipBounds.min.y;
                break;
            case TooltipPosition.BelowLeft:
            case TooltipPosition.BelowRight:
                newLocalPosition.y = anchorBounds.min.y - Margin - tooltipBounds.max.y;
                break;
        }

        switch (usePosition)
        {
            case TooltipPosition.RightAndDown:
            case TooltipPosition.LeftAndDown:
                // Second pass sets the cross axis by aligning matching edges, so Down lines up the
                // tops and Up lines up the bottoms.
                newLocalPosition.y = anchorBounds.max.y - tooltipBounds.max.y;
                break;
            case TooltipPosition.RightAndUp:
            case TooltipPosition.LeftAndUp:
                newLocalPosition.y = anchorBounds.min.y - tooltipBounds.min.y;
                break;
            case TooltipPosition.BelowLeft:
            case TooltipPosition.AboveLeft:
                newLocalPosition.x = anchorBounds.max.x - tooltipBounds.max.x;
                break;
            case TooltipPosition.BelowRight:
            case TooltipPosition.AboveRight:
                newLocalPosition.x = anchorBounds.min.x - tooltipBounds.min.x;
                break;
        }
		
		

        // Clamp it to the screen
        if (ConstrainWithinViewport && RootUI.Exists)
        {
            float xSize = tooltipBounds.size.x*0.5f;
            var minX = RootUI.Instance.ScreenPositionToUIPosition(new Vector2(Screen.width, Screen.height) * -0.5f).x;
            var maxX = -minX;

            newLocalPosition.x = Mathf.Clamp(newLocalPosition.x, minX + xSize + Margin, maxX - xSize - Margin);
        }

        DisplayedTooltip.transform.localPosition = newLocalPosition;
    }


    #region debug-normal-tooltips

    /// <summary>
    /// Iterate over the tooltips quickly for display - just for debugging purposes
    /// </summary>
    public static void UpdateDebugShow()
    {
        // Many anchors call this from their own Update, so the frame check makes it advance once
        // per frame.
        int frameCount = Time.frameCount;
        if (lastUpdateFrame == frameCount)
        {
            return;
        }
        lastUpdateFrame = frameCount;
        activeTime -= Time.deltaTime;
        if (activeAnchor == null || activeTime <= 0)
        {
            DebugShowNextTooltip();
        }
    }

    public static void DebugShowNextTooltip()
    {
        var anchors = FindObjectsOfType<TooltipAnchor>();
        var debugEnabledAnchors = Array.FindAll(anchors, (x) => x.gameObject.activeInHierarchy);
        if (debugEnabledAnchors.Length > 0)
        {
            if (activeAnchor != null && activeAnchor.DisplayedTooltip != null)
            {
                GameObject.Destroy(activeAnchor.DisplayedTooltip.gameObject);
                activeAnchor = null;
            }

            // Starts at -1 so the first call shows index 0; the modulo wraps as the set of active
            // anchors changes.
            debugShowIndex = (debugShowIndex + 1) % debugEnabledAnchors.Length;
            activeAnchor = debugEnabledAnchors[debugShowIndex];
            activeAnchor.ShowTooltip();

            // so each tooltip is visible for 1/2 seconds
            activeTime = 0.5f;
        }
    }

    private static int lastUpdateFrame = -1;

    public static bool debugShow = false;
    private static int debugShowIndex = -1;
    private static TooltipAnchor activeAnchor;
    private static float activeTime = 0;

    #endregion
}
