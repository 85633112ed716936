/*
 * Inventory section header that shows the given section name in its label.
 */
using UnityEngine;

public class InventoryHeader : MonoBehaviour {

	[SerializeField] UILabel headerLabel;
	
	public InventoryHeader() {
	}

	
	public void Populate(string sectionName)
	{
		PopulateUtil.Populate(headerLabel, sectionName);
	}
} 
