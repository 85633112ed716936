/*
 * Connects an item list to the table: Init passes an index callback and the item count, and the
 * callback looks up the item and hands it to the typed handler. PreUpdateCells copies Items.Count
 * into the table before each update, so changes to the list are picked up.
 */
using System.Collections;
using System.Collections.Generic;

public class SATableScalablePopulator<T> : SATablePopulatorInterface 
{
	public SAPooledUITable Table { get; private set;}
	public IList<T> Items { get; private set;}
	private SATablePopulateCellHandle<T> Handler;


	public SATableScalablePopulator(SAPooledUITable table, IList<T> items, SATablePopulateCellHandle<T> handler)
	{
		this.Table = table;
		this.Items = items;
		this.Handler = handler;
	}

	/// <summary>
	/// Inserting at the front moves the table's index window by one, so cells on screen stay with
	/// their items.
	/// </summary>
	public void InsertAtBeginning(T item)
	{
		Items.Insert(0, item);
		Table.ShiftIndexes(1);
	}

	public void Init()
	{
		Table.Populate(HandlePopulateCellHandle, Items.Count);
	}

	private UnityEngine.GameObject HandlePopulateCellHandle(SAPooledUITable table, int cellIndex)
	{
		if (cellIndex >= 0 && cellIndex < Items.Count)
		{
			return Handler(table, Items[cellIndex], cellIndex);
		}
		return null;
	}

	public void PreUpdateCells()
	{
		Table.NumberOfCells = Items.Count;
	}
}
