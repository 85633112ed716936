using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// A table about one titan (its spells, spell levels or lore) shown in the titan popup; Setup
/// keeps the titan for the subclass that fills the table.
/// </summary>
public class SingleTitanTable : MonoBehaviour
{
	public SAPooledUITable Table;

	protected TitanTemplate titanTemplate;

	public virtual void Setup( TitanTemplate _titanTemplate )
	{
		titanTemplate = _titanTemplate;
	}

	public virtual void OnDestroy()
	{
	}
}
