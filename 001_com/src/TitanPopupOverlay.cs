/*
 * Hosts one titan table at a time, built from one of three prefabs: lore, spells or spell tree.
 * Each SetupFor method first destroys the table it already holds. It then instantiates the chosen
 * prefab as a child of this object and calls Setup with the template. If that prefab is
 * unassigned, the overlay stays empty.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanPopupOverlay : MonoBehaviour
{
	[SerializeField] private SingleTitanTable SpellsTablePrefab;
	[SerializeField] private SingleTitanTable SpellLevelsTablePrefab;
	[SerializeField] private SingleTitanTable LoreTablePrefab;
	
	/// <summary>
	/// This is the only live table. CleanupTitanTable destroys it and clears the reference, so
	/// calling Cleanup repeatedly does nothing further.
	/// </summary>
	private SingleTitanTable singleTitanTable;

	private void CleanupTitanTable()
	{
		if(singleTitanTable != null) {
			Destroy(singleTitanTable.gameObject);
			singleTitanTable = null;
		}
	}
	
	public void SetupForLore(TitanTemplate titanTemplate)
	{
		CleanupTitanTable();
		
		if(LoreTablePrefab != null) 
		{		
			GameObject tableObj = NGUITools.AddChild(gameObject, LoreTablePrefab.gameObject);
			singleTitanTable = tableObj.GetComponent<SingleTitanTable>();
			singleTitanTable.Setup(titanTemplate);
		}
	}
	
	public void SetupForSpells(TitanTemplate titanTemplate)
	{
		CleanupTitanTable();
		
		if(SpellsTablePrefab != null) 
		{		
			GameObject tableObj = NGUITools.AddChild(gameObject, SpellsTablePrefab.gameObject);
			singleTitanTable = tableObj.GetComponent<SingleTitanTable>();
			singleTitanTable.Setup(titanTemplate);
		}
	}
	
	public void SetupForSpellTree(TitanTemplate titanTemplate)
	{
		CleanupTitanTable();
		
		if(SpellLevelsTablePrefab != null) 
		{			
			GameObject tableObj = NGUITools.AddChild(gameObject, SpellLevelsTablePrefab.gameObject);
			singleTitanTable = tableObj.GetComponent<SingleTitanTable>();
			singleTitanTable.Setup(titanTemplate);
		}
	}
	
	public void Cleanup()
	{
		CleanupTitanTable();
	}
}
