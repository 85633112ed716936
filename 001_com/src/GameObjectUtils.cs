using UnityEngine;

/// <summary>
/// Null-safe helpers for showing, hiding and destroying scene objects. A destroyed Unity object
/// compares equal to null, so these also skip objects that are already gone.
/// </summary>
public static class GameObjectUtils
{
	public static void SetActiveIfExists(this GameObject go, bool active)
	{
		if (go != null)
		{
			go.SetActive(active);
		}
	}

	/// <summary>
	/// Toggles the component's whole GameObject, not only the component.
	/// </summary>
	public static void SetActiveIfExists(this Component component, bool active)
	{
		if (component != null)
		{
			component.gameObject.SetActive(active);
		}
	}

	/// <summary>
	/// Accepts GameObjects and components alike; a component toggles its GameObject. Missing
	/// entries are skipped.
	/// </summary>
	public static void SetAllActive(bool active, params Object[] objects)
	{
		if (objects == null)
		{
			return;
		}
		foreach (Object obj in objects)
		{
			if (obj is GameObject)
			{
				SetActiveIfExists((GameObject)obj, active);
			}
			else if (obj is Component)
			{
				SetActiveIfExists((Component)obj, active);
			}
		}
	}

	/// <summary>
	/// Destroys every child of parent; the parent itself stays. With immediate false the children
	/// go at the end of the frame, as Object.Destroy does.
	/// </summary>
	public static void DestroyChildren(GameObject parent, bool immediate = false)
	{
		if (parent != null)
		{
			DestroyChildren(parent.transform, immediate);
		}
	}

	public static void DestroyChildren(Component parent, bool immediate = false)
	{
		if (parent == null)
		{
			return;
		}
		Transform transform = parent.transform;
		// Walks backwards so immediate destruction does not shift the indices still to visit.
		for (int i = transform.childCount - 1; i >= 0; i--)
		{
			Destroy(transform.GetChild(i).gameObject, immediate);
		}
	}

	/// <summary>
	/// Destroys obj if it still exists. Outside play mode Object.Destroy is not allowed, so the
	/// object is destroyed immediately there.
	/// </summary>
	public static void Destroy(Object obj, bool immediate = false)
	{
		if (obj == null)
		{
			return;
		}
		if (immediate || !Application.isPlaying)
		{
			Object.DestroyImmediate(obj);
		}
		else
		{
			Object.Destroy(obj);
		}
	}
}
