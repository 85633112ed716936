using UnityEngine;

/**
 * Forces a panel in NGUI to redraw (Invalidate with true)
 * every frame.
 * The Awful nuclear option!
 */
[RequireComponent(typeof(UIPanel))]
public class ForcePanelRedraw : MonoBehaviour
{
    UIPanel panel;

	// Use this for initialization
	void Start ()
	{
		panel = GetComponent<UIPanel>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (panel)
	    {
	        // Rebuilds every frame whether or not anything changed, so the cost is constant.
	        panel.Invalidate(true);
	    }
	}
}
