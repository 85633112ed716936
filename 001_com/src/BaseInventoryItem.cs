/// <summary>
/// An abstract inventory entry that records its section, cell and row position and tracks whether
/// it is selected. Subclasses supply the count, consume, use and populate behaviour. Select and
/// Unselect change state only when it actually flips, and then notify SelectionChangeListener with
/// the new value.
/// </summary>
public abstract class BaseInventoryItem
{
	public System.Action<BaseInventoryItem, bool> SelectionChangeListener
	{
		get;
		set;
	}

	/// <summary>
	/// Setting this directly skips the listener; only Select and Unselect notify it.
	/// </summary>
	public bool Selected
	{
		get;
		set;
	}

	public int SectionIndex
	{
		get;
		set;
	}

	public int CellIndex
	{
		get;
		set;
	}

	public int RowIndex
	{
		get;
		set;
	}

	public BaseInventoryItem(int sectionIndex, int cellIndex, int rowIndex)
	{
		this.SectionIndex = sectionIndex;
		this.CellIndex = cellIndex;
		this.RowIndex = rowIndex;
	}

	public abstract int Count();

	public abstract void Consume();

	/// <summary>
	/// Returns null by default; subclasses override it.
	/// </summary>
	public virtual string GetUseButtonStringId()
	{
		return null;
	}

	public abstract void Populate(PortraitPanelSymbol portrait);

	public abstract void Populate(InventoryCell uiCell);

	public virtual bool ShouldShowGachaTooltip()
	{
		return false;
	}

	public abstract void Use();

	public void Unselect()
	{
		if (this.Selected)
		{
			this.Selected = false;
			if (this.SelectionChangeListener != null)
			{
				this.SelectionChangeListener(this, false);
			}
		}
	}

	public void Select()
	{
		if (!this.Selected)
		{
			this.Selected = true;
			if (this.SelectionChangeListener != null)
			{
				this.SelectionChangeListener(this, true);
			}
		}
	}
}
