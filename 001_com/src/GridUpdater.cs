using UnityEngine;

/// <summary>
/// This class belong to Grids and decides whether to reposition the grid when this component is enabled or disabled
/// 
/// Attach it to children of grids whose visibility may change
/// 
/// If they add or remove children after they're set active then you need to call Grid.Reposition manually
/// </summary>
public class GridUpdater : MonoBehaviour {
	
	/// <summary>
	/// When Grid is unset, UpdateGrid does nothing.
	/// </summary>
	[SerializeField] private UIGrid Grid;
    [SerializeField] private bool ForceUpdate = false;

	private bool gridIgnore = false; // I think Unity can't serialize properties

	/// <summary>
	///  Sets whether this component is in the grids GridIgnore tag list
	///  This will automatically Reposition this UIGrid
	/// </summary>
	public bool GridIgnore
	{
        get
        {
            return gridIgnore;
        }
		set 
		{
			// Only a real change retags and repositions, so assigning the same value repeatedly
			// costs nothing.
			if (gridIgnore!=value)
			{
				gridIgnore = value;
				OnGridIgnoreChanged();
			}
		}
	}

    Transform cachedTransform = null;

    /// <summary>
    /// Cached transform
    /// </summary>
    public Transform CachedTransform
    {
        get
        {
            if (!cachedTransform)
                cachedTransform = transform;
            return cachedTransform;
        }
    }

	void OnGridIgnoreChanged()
	{
		// Update the grid immediately this time (other functions are not guaranteed to call when they need to)
		CachedTransform.tag = GridIgnore ? "GridIgnore" : "Untagged"; 
		UpdateGrid();
	}

	#region Unity Functions

	/// <summary>
	/// Both enabling and disabling change which children the grid lays out, so both trigger a
	/// reposition.
	/// </summary>
	void OnEnable()
	{
		UpdateGrid();
	}

	void OnDisable()
	{
		UpdateGrid();
	}
	

	#endregion // Unity Functions


	#region Implementation

	/// <summary>
	/// Update's the grid (if possible)
	/// </summary>
	private void UpdateGrid()
	{
		// Without ForceUpdate the grid is only flagged and repositions during its own update. With
		// ForceUpdate the layout happens immediately, within this call.
		if (Grid && !ForceUpdate)
		{
			Grid.repositionNow = true;
			
		}
		else if ( Grid && ForceUpdate )
		{
			Grid.Reposition();
		}
	}

	#endregion // Implementation
}
