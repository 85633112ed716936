using com.torvinex.wolf.config;
using System;
using UnityEngine;

/// <summary>
/// Sits on a titan background effect prefab: Setup adds the effect made for the titan's element
/// and draws it just above the background.
/// </summary>
public class BackgroundElementSpawner : MonoBehaviour
{
	[Serializable]
	public class ElementPrefab
	{
		public TitanElementType Element;
		public GameObject Prefab;
	}

	public ElementPrefab[] ElementPrefabs;

	/// <summary>
	/// An element without an effect adds nothing.
	/// </summary>
	public void Setup(TitanElementType element, UIWidget background)
	{
		if (ElementPrefabs == null)
		{
			return;
		}
		foreach (ElementPrefab entry in ElementPrefabs)
		{
			if (entry == null || entry.Element != element || entry.Prefab == null)
			{
				continue;
			}
			GameObject effect = NGUITools.AddChild(gameObject, entry.Prefab);
			if (background != null)
			{
				SymbolUtils.SetOverrideDepth(effect, background.depth + 1);
			}
		}
	}
}
