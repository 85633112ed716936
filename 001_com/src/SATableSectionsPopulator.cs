using UnityEngine;
using System;
using System.Collections.Generic;

#if SATABLE_REPEATS // repeats SATablePopulatorInterface.cs, SATablePopulateSectionHandle.cs and SATablePopulateSectionRowHandle.cs, which are built
public interface SATablePopulatorInterface
{
	void Init();
	void PreUpdateCells();

}

public delegate GameObject SATablePopulateSectionHandle(SAPooledUITable table, int section);
public delegate GameObject SATablePopulateSectionRowHandle<T>(SAPooledUITable table, T item, int sectionIndex, int rowIndex);
#endif

/// <summary>
/// Allows for a SAPooledUITable to be populated with a section header for 
/// each list of items
/// </summary>
public class SATableSectionsPopulator<T> : SATablePopulatorInterface
{
	private SATablePopulateSectionHandle SectionHandler;
	private SATablePopulateSectionRowHandle<T> RowHandler;
	
	public SATableSectionsPopulator(SAPooledUITable table,
                                List<List<T>> items,
                                SATablePopulateSectionHandle sectionHandler,
                                SATablePopulateSectionRowHandle<T> cellHandler)
    {
    	this.Table = table;
        Items = items;
        this.SectionHandler = sectionHandler;
        this.RowHandler = cellHandler;
    }

    public SAPooledUITable Table { get; private set; }
    public List<List<T>> Items { get; private set; }
	
	public void Init(){
		int sum = 0;
		// Each section takes its item count plus one header cell; for sections of 2 and 3 items
		// the table gets 3 + 4 = 7 cells.
		Items.ForEach(i => { 
		               sum += i.Count + 1; 
	 	});
		Table.Populate(HandlePopulateCellHandle, sum);
	}
	
	public void PreUpdateCells()
	{
		int count = 0;
		if(Items != null){
			count += Items.Count;
			foreach(List<T> a in Items){
				if(a != null)
					count += a.Count;
			}
		}

		// The count is headers plus items, one per section and one per item, so the table's cell
		// count follows the lists as they change; a null list adds only its header.
		Table.NumberOfCells = count;
	}

	// This table index (ignore section headers) to the underlying table with headers.
	public int ConvertCellIndexToCellIndexWithSections(int index){
		// Walks the sections, taking away each section's items from the remaining index and adding
		// its header to the result.
		int tableIndex = 0;
		int s = index;
		for(int i=0;i<Items.Count;i++){
			if(s >= Items[i].Count){
				tableIndex ++;
				tableIndex += Items[i].Count;
				s -= Items[i].Count;
				if (s < 0) break;
			}else{
				tableIndex ++;
				tableIndex += s;
				s = 0;
				break;
			}
		}
		return tableIndex + s;
	}

	// This table index (include section headers) to the underlying table with headers.
	public int GetIndexOfNextNonSection(int startIndex){
		int s = startIndex;
		for(int i=0;i<Items.Count;i++){
			// Index 0 of a non-empty section is its header, so the first item is one further on.
			if(s == 0 && Items[i].Count > 0) return startIndex + 1;
			if(s - 1 < Items[i].Count) return startIndex;
			// Skip this section's header and items before trying the next section.
			s -= Items[i].Count+1;
		}
		// -1 means the index lies past the last section.
		return -1;
	}

    
    
    GameObject HandlePopulateCellHandle(SAPooledUITable table, int cellIndex)
    {
    	// The index counts down through each header and item in order; the cell where it reaches
    	// zero is the one to build.
    	int listOffset = cellIndex;
		for (int i = 0, imax = Items.Count; i < imax; i++)
		{
			//This is a section Header
			if(listOffset == 0){
				return SectionHandler(table, i);
			}
			listOffset--;
			var list = Items[i];
			
			for (int j = 0, jmax = list.Count; j < jmax; j++)
			{
				if(listOffset == 0){
					return RowHandler(table, list[j],i,j);
				}
				listOffset--;
			}
		}
        // An index past the last cell gives no cell.
        return null;
    }
	
}
