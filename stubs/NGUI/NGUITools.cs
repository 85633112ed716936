// Stand-in for NGUI's NGUITools (UI toolkit): adds children and components to the engine stand-in's objects and turns them on and off.
using UnityEngine;

public static class NGUITools
{
	/// <summary>Adds an empty child object on the parent's layer.</summary>
	public static GameObject AddChild(this GameObject parent)
	{
		var go = new GameObject();
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>Instantiates the prefab as a child of the parent, on the parent's layer.</summary>
	public static GameObject AddChild(this GameObject parent, GameObject prefab)
	{
		var go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>Adds a child object holding a new component of type T, named after the type.</summary>
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	public static T AddMissingComponent<T>(this GameObject go) where T : Component
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		return comp;
	}

	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static void SetActive(GameObject go, bool state)
	{
		SetActive(go, state, true);
	}

	public static void SetActive(GameObject go, bool state, bool compatibilityMode)
	{
		if (go == null) return;
		go.SetActive(state);
		if (state)
		{
			// Widgets under the object re-read their panel once they are on again.
			foreach (var w in go.GetComponentsInChildren<UIWidget>(true))
				w.ParentHasChanged();
		}
	}

	/// <summary>Raises the depth of every widget and panel under the object above all others on its panel.</summary>
	public static void BringForward(GameObject go)
	{
		int val = AdjustDepth(go, 1000);
		if (val == 1) NormalizePanelDepths();
		else if (val == 2) NormalizeWidgetDepths();
	}

	public static int AdjustDepth(GameObject go, int adjustment)
	{
		if (go == null) return 0;
		UIPanel panel = go.GetComponent<UIPanel>();
		if (panel != null)
		{
			foreach (var p in go.GetComponentsInChildren<UIPanel>(true))
				p.depth = p.depth + adjustment;
			return 1;
		}
		panel = UIPanel.Find(go.transform, false);
		if (panel == null) return 0;
		foreach (var w in go.GetComponentsInChildren<UIWidget>(true))
			w.depth = w.depth + adjustment;
		return 2;
	}

	/// <summary>Keeps the panels' depth order but numbers them 0, 1, 2...</summary>
	public static void NormalizePanelDepths()
	{
		var list = new System.Collections.Generic.List<UIPanel>(UIPanel.list);
		list.Sort((a, b) => a.depth.CompareTo(b.depth));
		for (int i = 0; i < list.Count; ++i) list[i].depth = i;
	}

	/// <summary>Keeps the widgets' depth order but numbers them 0, 1, 2...</summary>
	public static void NormalizeWidgetDepths()
	{
		var list = new System.Collections.Generic.List<UIWidget>(UIWidget.list);
		list.Sort((a, b) => a.depth.CompareTo(b.depth));
		for (int i = 0; i < list.Count; ++i) list[i].depth = i;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		return FindInParents<T>(go.transform);
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		while (trans != null)
		{
			T comp = trans.GetComponent<T>();
			if (comp != null) return comp;
			trans = trans.parent;
		}
		return null;
	}
}
