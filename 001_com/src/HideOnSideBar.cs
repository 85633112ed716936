using UnityEngine;

public class HideOnSideBar : MonoBehaviour {

	private UIWidget widget;
	private SideBar sb;

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	void Start ()
	{
		widget = GetComponent<UIWidget>() as UIWidget;
        sb = SideBar.Current;
        if( sb )
        {
    		sb.VisibilityChanged += VisibilityChanged;
        }
	}

    void OnDestroy()
    {
        if( sb )
        {
            sb.VisibilityChanged -= VisibilityChanged;
        }
    }

    /// <summary>
    /// Fades out quickly: alpha reaches 0 at a third of visibility (e.g. 0.2 gives 0.4). Without a
    /// widget it simply hides above half visibility.
    /// </summary>
    private void VisibilityChanged(float visibility)
    {
        // Guards against callbacks arriving after this component has been destroyed.
        if(this)
        {
            if ( widget)
            {
                widget.alpha = Mathf.Clamp(1 - (visibility * 3), 0, 1);
            }
            else
            {
                gameObject.SetActive(visibility < 0.5f);
            }
        }
    }
}
