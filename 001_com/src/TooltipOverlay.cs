/*
 * Keeps one shared overlay that hosts tooltips and destroys itself, and with it every child
 * tooltip, when the left mouse button is released or pressed, as the latest Show call chose.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TooltipOverlay : MonoBehaviour
{
    public enum DismissFrom
    {
        MouseUp,
        MouseDown
    }
    static TooltipOverlay Instance;
    DismissFrom dismissFrom;
	
	/// <summary>
	/// Update counts this down first, so mouse input in the overlay's first two frames cannot
	/// dismiss it.
	/// </summary>
	int delayBeforeCanDestroy = 2;
    public static TooltipOverlay Show(DismissFrom _dismissFrom = DismissFrom.MouseUp)
    {
        if (!Instance)
        {
            Instance = RootUI.AddPrefab<TooltipOverlay>(ResourceLoader.Instance.Load(Config.Shared.uiConfig.tooltipOverlayPrefab, false));
        }

        // A later Show call replaces the dismiss mode of an overlay that already exists.
        Instance.dismissFrom = _dismissFrom;

        return Instance;
    }

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
		if (delayBeforeCanDestroy > 0) 
		{
			delayBeforeCanDestroy--;
		} 
		else if(dismissFrom == DismissFrom.MouseUp && Input.GetMouseButtonUp(0))
        {
            Destroy(gameObject);
        }
        else if(dismissFrom == DismissFrom.MouseDown && Input.GetMouseButtonDown(0))
        {
            Destroy(gameObject);
        }
    }
}
