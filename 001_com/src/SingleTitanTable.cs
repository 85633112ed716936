using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Base of the titan popup's tables (spells, spell levels, lore): keeps the titan being shown;
/// each subclass fills Table from it in Setup.
/// </summary>
public class SingleTitanTable : MonoBehaviour
{
	public SAPooledUITable Table;

	protected TitanTemplate titanTemplate;

	public virtual void Setup(TitanTemplate _titanTemplate)
	{
		titanTemplate = _titanTemplate;
	}

	public virtual void OnDestroy()
	{
	}
}
