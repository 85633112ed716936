/// <summary>
/// The empty entry of an inventory section: it counts nothing, uses nothing and shows nothing, and
/// selection skips it.
/// </summary>
public class NoInventoryItem : BaseInventoryItem
{
	public NoInventoryItem(int sectionIndex, int cellIndex, int rowIndex) : base(sectionIndex, cellIndex, rowIndex)
	{
	}

	public override int Count()
	{
		return 0;
	}

	public override void Consume()
	{
	}

	public override void Populate(PortraitPanelSymbol portrait)
	{
	}

	public override void Populate(InventoryCell uiCell)
	{
	}

	public override void Use()
	{
	}
}
